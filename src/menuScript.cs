/*
 * Runs the main menu. Awake copies saved gun-unlock flags into SelectGun.UnlockGuns and seeds
 * first-run values. Start plays an intro clip, fixes the camera, records each button's scene
 * position and schedules ShowMenu, which tweens the title and buttons in. ButtonEvent handles
 * leaderboard, achievements and more-games on the press frame, while Mouseclicked handles play,
 * settings and store on the release frame, each fading out and loading its scene after 0.5 s.
 * HideMenu tweens the buttons back to their recorded positions and loads the Loading scene.
 */
using UnityEngine;

public class menuScript : MonoBehaviour {
	
	private GUITexture playBtn,settings_Btn, mg_btn,_achvmnt,_leader,storeGui;
	private GUITexture title;
	
	private Vector3 playBtn_prePos,setting_prePos,mgbtn_prePos,storeGuiPrePos,_achvmntPrePos,_leaderPrePos;
	private Vector3 playBtn_Pos,setting_pos,mg_btn_pos, storeGuiPos, _achvmntPos,_leaderPos;
	
	GameObject Camera1;
	

	
	void Awake()
	{
        PlayerPrefs.SetInt(gameEnum.GunNumber1,0);
		bgPlaying=false;
		// Only a stored string of exactly "true" unlocks a slot; other slots keep whatever the
		// static array already holds.
		if(PlayerPrefs.GetString(gameEnum.GunNumber1)=="true")
		{
			SelectGun.UnlockGuns[0]=true;
		}
		if(PlayerPrefs.GetString(gameEnum.GunNumber2)=="true")
		{
			SelectGun.UnlockGuns[1]=true;
		}
		if(PlayerPrefs.GetString(gameEnum.GunNumber3)=="true")
		{
			SelectGun.UnlockGuns[2]=true;
		}
		if(PlayerPrefs.GetString(gameEnum.GunNumber4)=="true")
		{
			SelectGun.UnlockGuns[3]=true;
		}
		if(PlayerPrefs.GetString(gameEnum.GunNumber5)=="true")
		{
			SelectGun.UnlockGuns[4]=true;
		}
		
		
		 // A missing key reads as 0, so this block runs on first launch. Once FirstTimeLock is 1
		 // it does not run again until the prefs are cleared.
		 if(PlayerPrefs.GetInt("FirstTimeLock")==0)
        {
            PlayerPrefs.SetInt(gameEnum.GunNumber1,0);
            PlayerPrefs.SetInt(gameEnum.GunNumber2,1);
            PlayerPrefs.SetInt(gameEnum.GunNumber3,1);
            PlayerPrefs.SetInt(gameEnum.GunNumber4,1);
            PlayerPrefs.SetInt(gameEnum.GunNumber5,1);
            PlayerPrefs.SetInt("FirstTimeLock",1);
            Debug.Log("OneTimeLock");
        }	
	}
	void EnableBgSound()
	{
		// Called through Invoke 4.4 s after Start, after the PreMenu clip has begun.
		bgSound.SetActive(true);
	}
	void Start () {
		Camera1 = GameObject.Find("Camera1");
		AudioSource.PlayClipAtPoint(Resources.Load("PreMenu") as AudioClip, GameObject.Find("Camera1").transform.position);
		Invoke("EnableBgSound",4.4f);
		Debug.Log("inelse");
		// The Animator is turned off before the camera is placed, so it cannot drive the transform
		// away from this fixed pose.
		Camera1.GetComponent<Animator>().enabled=false;
		Camera1.transform.position=new Vector3(-16.42911f, 19.38383f, -47.19852f);
		// Invoke runs after Start returns, so the button fields assigned below are set before
		// ShowMenu reads them.
		Invoke("ShowMenu",0.5f);
		title = GameObject.Find("title").guiTexture;
		title.enabled=false;
		
		// GUITexture positions are viewport fractions: playBtn ends at 0.78, 0.18, right of centre
		// near the bottom.
		playBtn_Pos = new Vector3(0.78f,0.18f, 1.0f);
		setting_pos = new Vector3(0.9f,0.77f, 1.0f);
		mg_btn_pos = new Vector3(0.9f,0.50f, 1.0f);
		storeGuiPos = new Vector3(0.9f,0.635f, 1.0f);
		_achvmntPos = new Vector3(0.955f,0.12f, 1.0f);
		_leaderPos = new Vector3(0.955f,0.05f, 1.0f);
		
		playBtn = GameObject.Find("playBtn").guiTexture;
		_achvmnt = GameObject.Find("achvmnt").guiTexture;
		_leader = GameObject.Find("leader").guiTexture;
		mg_btn = GameObject.Find("mgBtn").guiTexture;
		storeGui = GameObject.Find("storeGui").guiTexture;
		settings_Btn = GameObject.Find("settingBtn").guiTexture;
		
		// ShowMenu fires again at 9 s, replaying the title scale and fade and sending the buttons
		// to the same targets again.
		Invoke("ShowMenu",9.0f);
		
		
		
		
		// These are captured before ShowMenu can move anything, so they hold the scene-authored
		// spots that HideMenu returns to.
		playBtn_prePos =playBtn.transform.position;
		setting_prePos=settings_Btn.transform.position;
		mgbtn_prePos=mg_btn.transform.position;
		storeGuiPrePos=storeGui.transform.position;
		_leaderPrePos=_leader.transform.position;
		_achvmntPrePos=_achvmnt.transform.position;
		
		Invoke("MenuAds",0.4f);
	}
	void OpenRateMe()
	{
		Application.OpenURL("market://details?id=com.example.sniperapp");
	}
	public static bool bgPlaying=false;
	void MenuAds()
	{
	}
	void Update () {
		ButtonEvent();
		
		if(Input.GetKeyUp(KeyCode.Mouse0))
		{
			
			Mouseclicked(Input.mousePosition);
		}
	}
	
	void ButtonEvent()
	{
						
		if(_leader.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			Debug.Log("At Leadboard");
		}
		if(_achvmnt.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			Debug.Log("At Ach");
		}
		if(mg_btn.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			
			Debug.Log("More Game");
			
			Application.OpenURL("market://search?q=pub:The Game Company");
		}
		
	}
	void LoadOnPlay()
	{
		Application.LoadLevel("levelSelection");
	}
	void LoadOnSettings()
	{
		Application.LoadLevel("settings");
	}
	void LoadOnStore()
	{
		Application.LoadLevel("store");
	}
	public static string storeFrom;
	void Mouseclicked(Vector3 pos)
	{
		
		if(playBtn.GetScreenRect().Contains(Input.mousePosition))
		{
			// FadeOut starts first and the load waits 0.5 s, so the fade can play before the scene
			// changes.
			GameObject.Find("BgFadeObj").GetComponent<BgFade>().FadeOut();
			Invoke("LoadOnPlay",0.5f);
		}
		if(settings_Btn.GetScreenRect().Contains(Input.mousePosition))
		{
			
			GameObject.Find("BgFadeObj").GetComponent<BgFade>().FadeOut();
			Invoke("LoadOnSettings",0.5f);
		}
		
		if(storeGui.GetScreenRect().Contains(Input.mousePosition))
		{
			GameObject.Find("BgFadeObj").GetComponent<BgFade>().FadeOut();
			Invoke("LoadOnStore",0.5f);
			// storeFrom is static, so the value "menu" survives the scene load.
			storeFrom="menu";
		}

	}
	
	
	
	
	void ShowMenu()
	{
		// The title shrinks to 1% scale over 0.2 s, then fades to half alpha starting at 0.2 s,
		// just as the scaling finishes.
		iTween.ScaleTo(title.gameObject, iTween.Hash("x",.01, "y", 0.01, "time", 0.2,"delay",0, "easetype", "easeInStrong"));
		iTween.FadeTo(title.gameObject,iTween.Hash("alpha",.5,"time",.2,"delay",0.2,"easetype","linear"));
		AudioSource.PlayClipAtPoint(Resources.Load("titleSnd") as AudioClip, GameObject.Find("Camera1").transform.position);
		// The four main buttons start moving after 0.5 s and take 1 s with easeOutExpo;
		// achievements and leaderboard move at once.
		iTween.MoveTo(playBtn.gameObject, iTween.Hash("x",playBtn_Pos.x, "y",playBtn_Pos.y, "time", 1.0f,"delay",0.5, "easetype", "easeOutExpo"));
		
		iTween.MoveTo(settings_Btn.gameObject, iTween.Hash("x",setting_pos.x, "y", setting_pos.y, "time", 1.0f,"delay",0.5, "easetype", "easeOutExpo"));
		
		iTween.MoveTo(mg_btn.gameObject, iTween.Hash("x",mg_btn_pos.x, "y",mg_btn_pos.y,"z",mg_btn_pos.z, "time", 1.0f,"delay",0.5, "easetype", "easeOutExpo"));
		
		iTween.MoveTo(storeGui.gameObject, iTween.Hash("x",storeGuiPos.x, "y",storeGuiPos.y, "time", 1.0f,"delay",0.5, "easetype", "easeOutExpo"));
		
		iTween.MoveTo(_achvmnt.gameObject, iTween.Hash("x",_achvmntPos.x, "y", _achvmntPos.y, "time", 1.0f,"delay",0, "easetype", "easeInStrong"));
		
		iTween.MoveTo(_leader.gameObject, iTween.Hash("x",_leaderPos.x, "y", _leaderPos.y, "time", 1.0f,"delay",0, "easetype", "easeInStrong"));
		// This is enabled in the same call that starts the tweens, so the title shows from the
		// first tween frame.
		title.enabled=true;
	}
	
	void HideMenu()
	{
		iTween.MoveTo(playBtn.gameObject, iTween.Hash("x",playBtn_prePos.x, "y",playBtn_prePos.y, "time", 1.0f,"delay",0, "easetype", "easeInStrong"));
		iTween.MoveTo(settings_Btn.gameObject, iTween.Hash("x",setting_prePos.x,"y",setting_prePos.y, "time", 1.0f,"delay",0, "easetype", "easeInStrong"));
		iTween.MoveTo(mg_btn.gameObject, iTween.Hash("x",mgbtn_prePos.x,"y",mgbtn_prePos.y, "time", 1.0f,"delay",0, "easetype", "easeInStrong"));
		iTween.MoveTo(storeGui.gameObject, iTween.Hash("x",storeGuiPrePos.x,"y",storeGuiPrePos.y, "time", 1.0f,"delay",0, "easetype", "easeInStrong"));
		
		iTween.MoveTo(_achvmnt.gameObject, iTween.Hash("x",_achvmntPrePos.x, "y", _achvmntPrePos.y, "time", 1.0f,"delay",0, "easetype", "easeInStrong"));
		iTween.MoveTo(_leader.gameObject, iTween.Hash("x",_leaderPrePos.x, "y", _leaderPrePos.y, "time", 1.0f,"delay",0, "easetype", "easeInStrong"));
		
		// A zero-delay Invoke still defers the load out of this call, after all six return tweens
		// have been started.
		Invoke("loadScene",0.0f);
	}
	
	void loadScene()
	{
	   Application.LoadLevel("Loading");
	}
	
	
	public GameObject bgSound;
	
	public static int showedtimes=	0;
	
	/// <summary>
	/// Cleared by the level map and the gun screen once the player has left the menu.
	/// </summary>
	public static bool frommenu;
	
}
