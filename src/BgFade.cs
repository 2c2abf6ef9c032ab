using UnityEngine;

/// <summary>
/// Full-screen texture on BgFadeObj that darkens the screen before a scene change.
/// </summary>
public class BgFade : MonoBehaviour {

	/// <summary>
	/// Fades the texture to full alpha over the half second the callers wait before loading.
	/// </summary>
	public void FadeOut () {
		iTween.FadeTo(gameObject, iTween.Hash("alpha", 1, "time", 0.5f, "delay", 0));
	}
}
