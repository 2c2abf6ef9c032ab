/*
 * Runs one level of a Unity shooting game: on Start it looks up scene objects by name, sizes GUI
 * textures to the screen, freezes time behind the briefing for LevelSelection.clickedLevel and
 * zeroes the shared score counters. Each mouse press in Update goes to MovementControl while the
 * briefing is up; a press inside the accept button resumes time, hides the intro panel and shows
 * the controls and health bar. When WaitForLevelComplete finds currentTarget at or above
 * levelTarget, timed Invokes show a note and then load the next scene. LevelFailedBeforePopup runs
 * a similar timed chain to the failure scene.
 */
using UnityEngine;
using System.Xml.Serialization;
using System;

public class levelScript : MonoBehaviour {
	/// <summary>
	/// Static, so it survives scene loads; Start sets it back to false on every level.
	/// </summary>
	public static bool isHiding;
	timerClass myTimer; // so can access timer values.
	/// <summary>
	/// Indexed by clickedLevel itself in LevelBeforePopup, so level 10 reads element 10 and the
	/// array needs at least 11 entries.
	/// </summary>
	public GUITexture []notes;
	/// <summary>
	/// Indexed by clickedLevel-1, so level 1 uses element 0; Start hides all of them before
	/// CheckCurrentLevel enables one.
	/// </summary>
	public GUITexture []introHelp;

	public GUITexture youFailed;

	GUIText HeadShotTxt;

	/// <summary>
	/// Static; Start sets it to 100 at the beginning of each level.
	/// </summary>
	public static int playerHealth; // how much health player player had

	GUITexture l1; // failed message popup
	GUITexture l2,l3;

	GUITexture helpPopup;

	GUITexture helpPopup2,helpPopup3,helpPopup4,helpPopup5,helpPopup6,helpPopup7,helpPopup8,helpPopup9,helpPopup10;

	//new level work
	public static int levelTarget;  // how many mans to kill
	/// <summary>
	/// Zeroed by CheckCurrentLevel; the level ends once it reaches levelTarget, e.g. level 3 needs
	/// three.
	/// </summary>
	public static int currentTarget;
	GUITexture helpPopUp;

	public GameObject introPanel;
	GUITexture acceptBtn;

	//pausing the game flags
	GameObject gunView;

	/// <summary>
	/// False while the briefing is shown; Update tests the accept button only while it is false.
	/// </summary>
	bool playStarted;		// bools flgs


	/// <summary>
	/// Assigned only in the default case of CheckCurrentLevel.
	/// </summary>
	public static int currentLevel;
	
	GameObject PlayerN;
	GameObject MobileControlls;
		GameObject healthBar;
	GameObject mainCam;
		GameObject bgSnd;

	GameObject HelpObj;

	/// <summary>
	/// When true, the next mouse press runs HideHelp and clears it.
	/// </summary>
	bool checkClicked;

	public GUIText HelpPopupText;

/// <summary>
/// Awake runs before Start, so CheckCurrentLevel sees a value of at least 1; zero or negative
/// becomes 1, while values above 10 are left for the default case.
/// </summary>
void Awake(){
	if(LevelSelection.clickedLevel<=0){
		LevelSelection.clickedLevel=1;
	}
}

	void Start () {

		if(GameObject.Find("HelpText")){
			HelpPopupText=GameObject.Find("HelpText").guiText;
			// Font size follows screen width, e.g. 1280 pixels wide gives 40.
			HelpPopupText.fontSize=Screen.width/32;
		}

		// Any object named BGsound is destroyed when the level starts.
		if(GameObject.Find("BGsound")!=null){
			Destroy(GameObject.Find("BGsound"));
		}

		// This camera stays off during play and is switched back on by both end-of-level popups.
		mainCam=GameObject.Find("cameraLc").gameObject;
		mainCam.SetActive(false);

		isHiding=false;
		PlayerN=GameObject.Find("PlayerN");
		PlayerN.SetActive(true);

		// Cached before being deactivated because GameObject.Find does not return inactive
		// objects; they are re-enabled when the briefing is accepted.
		MobileControlls=GameObject.Find("MobileControlls");
		MobileControlls.SetActive(false);

		healthBar = GameObject.Find ("healthBar");
		healthBar.SetActive (false);


		myTimer=GetComponent<timerClass>();

		// set players health to 100.This is the starting health of player
		playerHealth=100;
	
		// text for tracking player head shot 
		HeadShotTxt = GameObject.Find("HeadShotTxt").guiText;
		HeadShotTxt.fontSize=Screen.width/40;

		// Sizes are fractions of the screen in pixels, e.g. 1280x720 gives 704x108.
		youFailed.pixelInset = new Rect(0,0,Screen.width*0.55f,Screen.height*0.15f);
		l1 = GameObject.Find("l1").guiTexture;
		l1.pixelInset = new Rect(0,0,Screen.width*0.55f,Screen.height*0.15f);

		helpPopup=GameObject.Find("helpPopup").guiTexture;
		// Width is 0.9 and height 0.45 of the screen, e.g. 1280x720 gives 1152x324; position is in
		// viewport units and z orders it among GUI elements.
		helpPopup.pixelInset = new Rect(0,0,Screen.width*0.60f*1.5f,Screen.height*0.30f*1.5f);
		helpPopup.transform.position=new Vector3(0.05f,0.28f,10);

		helpPopup2=GameObject.Find("helpPopup2").guiTexture;
		helpPopup2.pixelInset = new Rect(0,0,Screen.width*0.60f*1.5f,Screen.height*0.30f*1.5f);
		helpPopup2.transform.position=new Vector3(0.05f,0.28f,10);

		helpPopup3=GameObject.Find("helpPopup3").guiTexture;
		helpPopup3.pixelInset = new Rect(0,0,Screen.width*0.60f*1.5f,Screen.height*0.30f*1.5f);
		helpPopup3.transform.position=new Vector3(0.05f,0.28f,10);

		helpPopup4=GameObject.Find("helpPopup4").guiTexture;
		helpPopup4.pixelInset = new Rect(0,0,Screen.width*0.60f*1.5f,Screen.height*0.30f*1.5f);
		helpPopup4.transform.position=new Vector3(0.05f,0.28f,10);

		helpPopup5=GameObject.Find("helpPopup5").guiTexture;
		helpPopup5.pixelInset = new Rect(0,0,Screen.width*0.60f*1.5f,Screen.height*0.30f*1.5f);
		helpPopup5.transform.position=new Vector3(0.05f,0.28f,10);
		
		helpPopup6=GameObject.Find("helpPopup6").guiTexture;
		helpPopup6.pixelInset = new Rect(0,0,Screen.width*0.60f*1.5f,Screen.height*0.30f*1.5f);
		helpPopup6.transform.position=new Vector3(0.05f,0.28f,10);
		
		helpPopup7=GameObject.Find("helpPopup7").guiTexture;
		helpPopup7.pixelInset = new Rect(0,0,Screen.width*0.60f*1.5f,Screen.height*0.30f*1.5f);
		helpPopup7.transform.position=new Vector3(0.05f,0.28f,10);
		
		helpPopup8=GameObject.Find("helpPopup8").guiTexture;
		helpPopup8.pixelInset = new Rect(0,0,Screen.width*0.60f*1.5f,Screen.height*0.30f*1.5f);
		helpPopup8.transform.position=new Vector3(0.05f,0.28f,10);
		
		helpPopup9=GameObject.Find("helpPopup9").guiTexture;
		helpPopup9.pixelInset = new Rect(0,0,Screen.width*0.60f*1.5f,Screen.height*0.30f*1.5f);
		helpPopup9.transform.position=new Vector3(0.05f,0.28f,10);
		
		helpPopup10=GameObject.Find("helpPopup10").guiTexture;
		helpPopup10.pixelInset = new Rect(0,0,Screen.width*0.60f*1.5f,Screen.height*0.30f*1.5f);
		helpPopup10.transform.position=new Vector3(0.05f,0.28f,10);

		for (int index = 0; index < notes.Length; index++) {
						notes [index].enabled = false;
		}

		for (int ind = 0; ind < introHelp.Length; ind++) {
			introHelp[ind].enabled=false;
		}

		gunView = GameObject.Find ("GunView");

		// Order matters: time is frozen before the briefing appears, CheckCurrentLevel enables one
		// introHelp only after the loops above hid them all, and counters are reset last.
		DisableAllGui ();

		PauseForIntro ();

		CheckCurrentLevel ();
		ResetAllValues ();



	}

	/// <summary>
	/// Zeroes the score counters kept as statics on levelComplete and LevelSelection; being static,
	/// it needs no instance.
	/// </summary>
	public static void ResetAllValues(){
		levelComplete.targetKilled = 0;
		levelComplete.timeBonusValue = 0;
		levelComplete.timeBonusAssigned = 0;
		levelComplete.headShot = 0;
		levelComplete.headShotAssigned = 0;
		levelComplete.timeBonusScore=0;
		levelComplete.targetKilledScore=0;
		levelComplete.headShotScore=0;
		LevelSelection.totalScore=0;
	}

	// disable all enabled gui
	void DisableAllGui(){
		youFailed.enabled=false;
	}

	void PauseForIntro(){
		// Zero timescale stops scaled-time motion and delays Invoke calls, but Update still runs,
		// so clicks are still read.
		Time.timeScale=0;
		playStarted = false;
		gunView.SetActive(false);
	}

	void StartAfterIntro(){
		Time.timeScale=1;
		playStarted = true;
		gunView.SetActive(true);
	}

	public void WaitForLevelComplete(){
		print ("++++++++=aaaaaa");
			// Uses >= so a kill count past the target still completes the level.
			if (currentTarget >= levelTarget ) {
				// The countdown stops here, so it cannot fail a level that is already won.
				timerClass.timerstop=true;
				gunView.SetActive(false);
				// player shoot all target
				Invoke ("LevelBeforePopup", 1);
		}
	}

	/// <summary>
	/// Runs one scaled second after the target is met, then waits two more before
	/// CheckForLevelComplete, three seconds in all.
	/// </summary>
	public void  LevelBeforePopup(){
		PlayerN.SetActive(false);
		MobileControlls.SetActive(false);
		GameObject.Find ("healthBar").SetActive (false);
		HeadShotTxt.text = string.Empty;
		notes [LevelSelection.clickedLevel].enabled=true;
		mainCam.SetActive(true);
		Invoke ("CheckForLevelComplete", 2);

	}
	public void  CheckForLevelComplete(){
			// Level 10 or higher loads the gamewin scene; every lower level loads levelComplete.
			if (LevelSelection.clickedLevel >= 10) {
					//Level win
				Application.LoadLevel ("gamewin");
			} else {
			Application.LoadLevel("levelComplete");

			}

	}

	/// <summary>
	/// Shows the failure texture, then loads the levelFailed scene two scaled seconds later.
	/// </summary>
	public void LevelFailedBeforePopup(){
		PlayerN.SetActive(false);
		MobileControlls.SetActive(false);
		healthBar.SetActive (false);
		mainCam.SetActive(true);
		youFailed.enabled=true;
		Invoke ("CheckForLevelFailed", 2);

	}
	public void CheckForLevelFailed(){
		Application.LoadLevel ("levelFailed");

		Debug.Log("level failed can trace here");
		
	}

	void CheckCurrentLevel(){
		// GetInt returns 0 for a missing key, so on first run the stored level becomes 1.
		if(PlayerPrefs.GetInt ("currentLevel")==0){
			PlayerPrefs.SetInt ("currentLevel", 1);  // enable first level
		}

			// Each case enables introHelp[n-1], places the accept button, zeroes currentTarget and
			// sets levelTarget; targets for levels 1 to 10 are 1, 2, 3, 2, 4, 3, 4, 3, 2, 4.
			switch (LevelSelection.clickedLevel) {

			case 1:
				introHelp[LevelSelection.clickedLevel-1].enabled=true;
				acceptBtn=GameObject.Find("acceptBtn").guiTexture;
				// Button size is a fraction of the screen, e.g. 1280x720 gives about 243x50
				// pixels, placed near the centre at z 11.5.
				acceptBtn.pixelInset = new Rect(0,0,Screen.width*0.19f,Screen.height*0.07f);
				acceptBtn.transform.position=new Vector3(0.47f,0.30f,11.50f);
				currentTarget = 0;	// set target to 0
				levelTarget = 1;	// set level target
				HelpPopupText.text="Shoot the person wearing mask\nbefore he escapes.";
				break;
			case 2:
				introHelp[LevelSelection.clickedLevel-1].enabled=true;
				
				acceptBtn=GameObject.Find("acceptBtn").guiTexture;
				if(acceptBtn){
				acceptBtn.pixelInset = new Rect(0,0,Screen.width*0.19f,Screen.height*0.07f);
				acceptBtn.transform.position=new Vector3(0.47f,0.30f,11.50f);
				}
				currentTarget=0;
				levelTarget=2;
				
				HelpPopupText.text="Shoot the masked man and a terrorist \nstanding at the street. They are planning\nexplosion in the city. Spoil their plan\nby killing them both.";
	
				break;

			case 3:
				introHelp[LevelSelection.clickedLevel-1].enabled=true;
				acceptBtn=GameObject.Find("acceptBtn").guiTexture;
				acceptBtn.pixelInset = new Rect(0,0,Screen.width*0.19f,Screen.height*0.07f);
				acceptBtn.transform.position=new Vector3(0.47f,0.30f,11.50f);
				
				currentTarget=0;
				levelTarget=3;
				HelpPopupText.text="Terrorists are hiding in the city, \nTrace them out and shoot them to death.";
				break;

			case 4:
				introHelp[LevelSelection.clickedLevel-1].enabled=true;
				acceptBtn=GameObject.Find("acceptBtn").guiTexture;
				acceptBtn.pixelInset = new Rect(0,0,Screen.width*0.19f,Screen.height*0.07f);
				acceptBtn.transform.position=new Vector3(0.47f,0.30f,11.50f);
				currentTarget=0;
				levelTarget=2;
				Debug.Log("level target "+levelTarget);
				HelpPopupText.text="Terrorist is planning to escape through car. \nTrace the car and shoot him down before\nhe escapes.";
				break;

			case 5:
				introHelp[LevelSelection.clickedLevel-1].enabled=true;
				acceptBtn=GameObject.Find("acceptBtn").guiTexture;
				acceptBtn.pixelInset = new Rect(0,0,Screen.width*0.19f,Screen.height*0.07f);
				acceptBtn.transform.position=new Vector3(0.47f,0.30f,11.50f);
				currentTarget=0;
				levelTarget=4;
				 HelpPopupText.text="Find the mask men and shoot them all before \ntime elapse. You got only 45 seconds to survive!";
				Debug.Log("level target "+levelTarget);
				break;

			case 6:
				introHelp[LevelSelection.clickedLevel-1].enabled=true;
				acceptBtn=GameObject.Find("acceptBtn").guiTexture;
				acceptBtn.pixelInset = new Rect(0,0,Screen.width*0.19f,Screen.height*0.07f);
				acceptBtn.transform.position=new Vector3(0.47f,0.30f,11.50f);
				currentTarget=0;
				levelTarget=3;
				HelpPopupText.text="A Terrorist gang has kidnapped a girl in a car.\nUse your strategy to kill them otherwise you will \nlose the battle. ";
				break;

			case 7:
				introHelp[LevelSelection.clickedLevel-1].enabled=true;
				acceptBtn=GameObject.Find("acceptBtn").guiTexture;
				acceptBtn.pixelInset = new Rect(0,0,Screen.width*0.19f,Screen.height*0.07f);
				acceptBtn.transform.position=new Vector3(0.47f,0.30f,11.50f);
				currentTarget=0;
				levelTarget=4;
				 HelpPopupText.text="Find and trace the terrorist among the people \non the street.Be careful! Don’t shoot the normal \npeople on the road else you are fired.  ";
				break;

			case 8:
				introHelp[LevelSelection.clickedLevel-1].enabled=true;
				acceptBtn=GameObject.Find("acceptBtn").guiTexture;
				 acceptBtn.pixelInset = new Rect(0,0,Screen.width*0.19f,Screen.height*0.07f);
				 acceptBtn.transform.position=new Vector3(0.47f,0.30f,11.50f);
				currentTarget=0;
				levelTarget=3;
				 HelpPopupText.text="Terrorists are disguised in a car. \nTrace and kill them before they escape the city.";
				break;

				case 9:
						introHelp [LevelSelection.clickedLevel - 1].enabled = true;
						acceptBtn = GameObject.Find ("acceptBtn").guiTexture;
						 acceptBtn.pixelInset = new Rect(0, 0, Screen.width * 0.19f, Screen.height * 0.07f);
						 acceptBtn.transform.position=new Vector3(0.47f,0.30f,11.50f);
						currentTarget = 0;
						levelTarget = 2;
						 HelpPopupText.text="Terrorists are disguised in a car. \nTrace and kill them before they escape the city.";
						break;

				case 10:
						introHelp[LevelSelection.clickedLevel-1].enabled=true;
						acceptBtn=GameObject.Find("acceptBtn").guiTexture;
						 acceptBtn.pixelInset = new Rect(0,0,Screen.width*0.19f,Screen.height*0.07f);
						 acceptBtn.transform.position=new Vector3(0.47f,0.30f,11.50f);
						currentTarget=0;
						levelTarget=4;
				HelpPopupText.text="Terrorists are disguised in a car. \nTrace and kill them before they escape the city.";
						break;

		// Reached for levels above 10; it resets clickedLevel to 1 and clears the text without
		// enabling a briefing image or finding the accept button.
		default:	// dafault case
				print("default level");
				currentLevel = 1;  // chose first level
				LevelSelection.clickedLevel = 1;
			HelpPopupText.text=string.Empty;				
				break;

			}

	}
	
	// Update is called once per frame
	void Update () {
		// GetMouseButtonDown is true only in the frame the button goes down, so a held press acts
		// once.
		if (Input.GetMouseButtonDown (0)) {

			// checkClicked is set by ShowHelp, and again by CheckClickEnable once play has run a
			// second, so the click after either runs HideHelp.
			if(checkClicked){
				checkClicked=false;
					print("Help Hided");
				HideHelp();
			}
			// Clicks are tested against the accept button only while the briefing is up; once play
			// has started, a click in its area (the one that closes the help too) does nothing more.
			if(!playStarted) MovementControl (Input.mousePosition);
		}
	}

	void ShowHelp(){

		// Armed first, so the help can be closed by the next press even if no HelpPopUp object is
		// found.
		checkClicked=true;
		// Find skips inactive objects, so SetActive(true) is reached only when the popup is
		// already active.
		if(GameObject.Find("HelpPopUp")){
		HelpObj=GameObject.Find("HelpPopUp");
		HelpObj.SetActive(true);
			HelpObj.transform.localPosition=new Vector3(0,0,0);
		}
	}

	void CheckClickEnable(){
		checkClicked=true;
	}

	/// <summary>
	/// Destroys the popup outright, so later ShowHelp calls find nothing; it also restores normal
	/// time.
	/// </summary>
	void HideHelp(){
		print ("Destroyed Help");
		HelpObj=GameObject.Find("HelpPopUp");
		Destroy(HelpObj);
		Time.timeScale=1;
	}

	void MovementControl(Vector2 position)
	{
		// Level 1 starts play but then sets timescale back to 0, keeping the scene frozen behind
		// the help until HideHelp restores it.
		if(LevelSelection.clickedLevel==1){
					// GetScreenRect and Input.mousePosition both use screen pixels with the origin
					// at the bottom left.
					if(acceptBtn.GetScreenRect().Contains(Input.mousePosition))
						{
							HelpPopupText.text=string.Empty;
							ShowHelp();
							// Delayed in scaled time, so with timescale 0 this does not fire until
							// HideHelp resumes time.
							Invoke("CheckClickEnable",1);
							introPanel.SetActive (false);
							StartAfterIntro ();
							MobileControlls.SetActive(true);
					healthBar.SetActive(true);
					Time.timeScale=0;
				
						print("Showing Help");
						}
					}
				
			if(LevelSelection.clickedLevel==2){

						if(acceptBtn.GetScreenRect().Contains(Input.mousePosition))
						{
							introPanel.SetActive (false);
					HelpPopupText.text=string.Empty;
							StartAfterIntro ();
							MobileControlls.SetActive(true);
					healthBar.SetActive(true);
						}
					
				}
			if(LevelSelection.clickedLevel==3){
					if(acceptBtn.GetScreenRect().Contains(Input.mousePosition))
						{
							introPanel.SetActive (false);
					HelpPopupText.text=string.Empty;
							StartAfterIntro ();
							MobileControlls.SetActive(true);
					healthBar.SetActive(true);
				}
					
				}
			if(LevelSelection.clickedLevel==4){
					
						if(acceptBtn.GetScreenRect().Contains(Input.mousePosition))
						{
							introPanel.SetActive (false);
					HelpPopupText.text=string.Empty;
							StartAfterIntro ();
							MobileControlls.SetActive(true);
					healthBar.SetActive(true);
						}
					}
			if(LevelSelection.clickedLevel==5){
					if(acceptBtn.GetScreenRect().Contains(Input.mousePosition))
						{
							introPanel.SetActive (false);
					HelpPopupText.text=string.Empty;
							StartAfterIntro ();
							MobileControlls.SetActive(true);
					healthBar.SetActive(true);
						}
					}

			if(LevelSelection.clickedLevel==6){
					if(acceptBtn.GetScreenRect().Contains(Input.mousePosition))
						{
							introPanel.SetActive (false);
					HelpPopupText.text=string.Empty;
							StartAfterIntro ();
							MobileControlls.SetActive(true);
					healthBar.SetActive(true);
				}
			}

			// Levels 7 to 10 share one branch because their accept handling is the same.
			if(LevelSelection.clickedLevel==7 || LevelSelection.clickedLevel==8 || LevelSelection.clickedLevel==9 || LevelSelection.clickedLevel==10){
					if(acceptBtn.GetScreenRect().Contains(Input.mousePosition))
						{
							introPanel.SetActive (false);
					HelpPopupText.text=string.Empty;
							StartAfterIntro ();
							MobileControlls.SetActive(true);
					healthBar.SetActive(true);
				}
			}
		
	}

	void OnGui(){
	}

	void ControlFontSize(GUISkin gs){
		// Label size follows screen width, e.g. 1000 pixels wide gives 40.
		gs.label.fontSize=Screen.width/25;
	}

}
