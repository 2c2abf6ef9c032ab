/*
 * Sizes the settings screen's textures to fractions of the screen in Start. On each mouse-press
 * frame it then hit-tests them: More opens a store search. Back destroys BGsound, fades the
 * background and loads the menu scene half a second later.
 */
using UnityEngine;

public class settings : MonoBehaviour {
	
	 GUITexture _f_b,_more,_sound,_back;
	
	GUITexture bg,blackBg,title;
	
	void Start () {
		
		bg = GameObject.Find("bg").guiTexture;
		// Insets scale with the screen: on 1280x720, bg is 832x576 pixels and each button about
		// 218x50.
		bg.pixelInset = new Rect(0,0,Screen.width*.65f,Screen.height*.8f);
		
		title = GameObject.Find("title").guiTexture;
		title.pixelInset = new Rect(0,0,Screen.width*.4f,Screen.height*.16f);
		
		blackBg = GameObject.Find("blackbg").guiTexture;
		blackBg.pixelInset=new Rect(0,0,Screen.width,Screen.height);
		
		
		_f_b= GameObject.Find ("f_b").guiTexture;
		_f_b.pixelInset = new Rect(0,0,Screen.width*.16f,Screen.height*.056f);
		
		_more= GameObject.Find ("more").guiTexture;
		_more.pixelInset = new Rect(0,0,Screen.width*.17f,Screen.height*.07f);
		
		_sound= GameObject.Find ("sound").guiTexture;
		_sound.pixelInset = new Rect(0,0,Screen.width*.17f,Screen.height*.07f);
		
		_back= GameObject.Find ("backBtn").guiTexture;
		_back.pixelInset = new Rect(0,0,Screen.width*.17f,Screen.height*.07f);
	}
	
	void Update () {
		
		
		// Only the frame the button goes down counts, so holding the back rect schedules
		// LoadOnBack once.
		if(Input.GetMouseButtonDown(0))
		{
			ButtonEvent();
			
			// The click position is read once here and passed on for the back and f_b checks.
			MovementControl(Input.mousePosition);
		}
	
	}
	
	void ButtonEvent()
	{
		if(_more.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			Debug.Log("More Game");
			Application.OpenURL("market://search?q=pub:The Game Company");
		}
		if(_f_b.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			Debug.Log("Face Book");
			
		}
		
	}
	void LoadOnBack()
	{
		Application.LoadLevel("menu");
	}
	void MovementControl(Vector2 position)
	{
		if(_f_b.GetScreenRect().Contains(position))
		{
			Debug.Log("Face Book");
		}
		if(_back.GetScreenRect().Contains(position))
		{
			
			// Find returns null when no BGsound object exists, and then the destroy is skipped.
			if(GameObject.Find("BGsound")!=null)
			{
				Destroy(GameObject.Find("BGsound"));
			}
			GameObject.Find("BgFadeObj").GetComponent<BgFade>().FadeOut();
			// The delay gives the fade half a second before LoadOnBack changes the scene.
			Invoke("LoadOnBack",0.5f);
		}
	}
}
