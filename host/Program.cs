// The console host, the start of the game. It does Unity's part for the scripts: it loads each
// scene's objects (Scenes), runs frames of 1/60 s and turns typed commands into taps.
using System;
using System.Globalization;
using NativeAlert;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Printed once at start and again for any command that is unknown or lacks a valid argument,
	/// such as "swipe up" or "wait x".
	/// </summary>
	const string Usage = "commands: tap NAME | swipe left|right | wait SECONDS | look | load SCENE | alert LABEL|cancel | pause | resume | pref KEY NUMBER | quit";

	/// <summary>
	/// The static constructor runs before Main, so Engine.LoadScene can resolve names through
	/// Scenes.Find from the first load onward.
	/// </summary>
	static Program() { Engine.scenes = Scenes.Find; }

	public static void Main()
	{
		Console.WriteLine(Usage);
		Command("load menu");
		string line;
		// Input ends on end of stream or a trimmed "quit"; "quit now" is not equal to "quit", so
		// it reaches Command and prints Usage.
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
			Command(line);
	}

	public static void Command(string line)
	{
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		string arg = words.Length > 1 ? words[1] : "";
		float number;
		// A name that Where cannot place on screen leaves at null, so the "nothing named" branch
		// below reports it.
		Vector3? at = words.Length > 0 && words[0] == "tap" ? Where(arg) : null;
		if (words.Length == 0) return;
		else if (at != null) Touch(at.Value, at.Value);
		else if (words[0] == "tap") Console.WriteLine("nothing named " + arg + " is on the screen");
		else if (words[0] == "swipe" && (arg == "left" || arg == "right"))
		{
			// For left, press x is 1280 × 0.6 = 768 and release x is 1280 × 0.4 = 512, so the
			// finger moves leftward; right mirrors it.
			float side = arg == "left" ? 0.1f : -0.1f;
			Touch(new Vector3(Screen.width * (0.5f + side), Screen.height * 0.6f, 0), new Vector3(Screen.width * (0.5f - side), Screen.height * 0.6f, 0));
		}
		else if (words[0] == "wait" && float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out number)) Wait(number);
		else if (words[0] == "look") Look();
		else if (words[0] == "load" && words.Length > 1) { Engine.LoadScene(arg); Engine.Frame(); }
		else if (words[0] == "alert" && words.Length > 1) NativeAlertListener.Answer(arg);
		else if (words[0] == "pause" || words[0] == "resume") Engine.Pause(words[0] == "pause");
		else if (words[0] == "pref" && words.Length > 2 && float.TryParse(words[2], out number)) PlayerPrefs.SetInt(arg, (int)number);
		else Console.WriteLine(Usage);
	}

	static void Wait(float seconds)
	{
		// Frames are seconds × 60 rounded: "wait 2" runs 120 frames, 0.5 runs 30, and zero or
		// negative runs none.
		for (int frame = 0; frame < Math.Round(seconds * 60); frame++) Engine.Frame();
	}

	/// <summary>The finger goes down at one place and up at another, then half a second passes.</summary>
	static void Touch(Vector3 press, Vector3 release)
	{
		// A tap spends one press frame, one release frame and then 30 frames of waiting, 32 frames
		// in all.
		Engine.Touch(press, true);
		Engine.Touch(release, false);
		Wait(0.5f);
	}

	/// <summary>The middle of the named object, its GUITexture or its collider, if that is on the screen.</summary>
	static Vector3? Where(string name)
	{
		// Only the first object with that exact name is used.
		GameObject g = Engine.objects.Find(x => x.name == name);
		Vector3? at = null;
		// A GUITexture wins over a collider; its point is the centre of its screen rectangle.
		if (g != null && g.guiTexture != null) at = g.guiTexture.GetScreenRect().center;
		else if (g != null && g.GetComponent<BoxCollider>() != null && Camera.main != null) at = Camera.main.WorldToScreenPoint(g.transform.position);
		// Off-screen points give null, so menu buttons placed at x 1.1 cannot be tapped until
		// something moves them in.
		return at != null && new Rect(0, 0, Screen.width, Screen.height).Contains(at.Value) ? at : null;
	}

	static void Look()
	{
		Console.WriteLine("scene " + Engine.scene + ", timeScale " + Time.timeScale);
		foreach (GameObject g in Engine.objects)
		{
			if (!g.activeInHierarchy) continue;
			string shown = "  " + g.name;
			if (g.guiTexture != null && g.guiTexture.enabled)
				shown += " [" + (g.guiTexture.texture != null ? g.guiTexture.texture.name : "texture") + " " + g.guiTexture.GetScreenRect() + " alpha " + g.guiTexture.color.a + "]";
			if (g.guiText != null && g.guiText.enabled) shown += " \"" + g.guiText.text.Replace("\n", " ") + "\"";
			Console.WriteLine(shown);
		}
		// These are the labels drawn in the last frame's OnGUI, since Engine.Frame clears them
		// before OnGUI runs.
		foreach (string label in GUI.labels) Console.WriteLine("  label \"" + label.Replace("\n", " ") + "\"");
	}
}
