// Stand-in for the Google +1 button plugin (AN_PlusButton). It keeps what it is told, the URL,
// size, annotation, gravity, position and whether it is shown, and prints each change.
using UnityEngine;

public enum AN_PlusBtnSize { SIZE_STANDARD }
public enum AN_PlusBtnAnnotation { ANNOTATION_BUBBLE }

public class AN_PlusButton
{
	public string url;
	public AN_PlusBtnSize size;
	public AN_PlusBtnAnnotation annotation;
	public TextAnchor gravity;
	public int x, y;
	public bool shown = true;

	public AN_PlusButton(string url, AN_PlusBtnSize size, AN_PlusBtnAnnotation annotation)
	{
		this.url = url;
		this.size = size;
		this.annotation = annotation;
		Debug.Log("+1 button: created for " + url);
	}

	public void SetGravity(TextAnchor gravity) { this.gravity = gravity; Debug.Log("+1 button: gravity " + gravity); }
	public void SetPosition(int x, int y) { this.x = x; this.y = y; Debug.Log("+1 button: at " + x + "," + y); }
	public void Show() { shown = true; Debug.Log("+1 button: shown"); }
	public void Hide() { shown = false; Debug.Log("+1 button: hidden"); }
	public void Refresh() { Debug.Log("+1 button: refreshed"); }
}
