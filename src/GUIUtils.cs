using UnityEngine;

public class GUIUtils {

	/// <summary>
	/// Finds the named object's GUITexture and sizes it to the screen. The scene keeps the size in
	/// the transform's localScale as a fraction of the screen; it moves into pixelInset and the
	/// scale is cleared, so on 1280x720 a scale of 0.1 by 0.2 gives 128x144 pixels.
	/// </summary>
	public static GUITexture FindAndFit(string name) {
		GUITexture texture = GameObject.Find(name).guiTexture;
		Vector3 size = texture.transform.localScale;
		texture.pixelInset = new Rect(0,0,Screen.width*size.x,Screen.height*size.y);
		texture.transform.localScale = Vector3.zero;
		return texture;
	}
}
