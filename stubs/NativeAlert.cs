// Stand-in for the NativeAlert plugin, the device's Yes/No dialog. ShowAlert prints the dialog; the
// host's `alert LABEL` or `alert cancel` answers it through NativeAlertListener.Answer.
using System;
using UnityEngine;

namespace NativeAlert
{
	public static class NativeAlertListener
	{
		public static event Action<string> onFinish;
		public static event Action onCancel;

		/// <summary>The player's answer to the dialog: a button label, or "cancel".</summary>
		public static void Answer(string label)
		{
			Debug.Log("NativeAlert: answered " + label);
			if (label == "cancel") { if (onCancel != null) onCancel(); }
			else if (onFinish != null) onFinish(label);
		}
	}

	public static class AndroidNativeAlert
	{
		public static void ShowAlert(string title, string message, string yes, string no)
		{
			Debug.Log("NativeAlert: [" + title + "] " + message + " (" + yes + " / " + no + ")");
		}
	}
}
