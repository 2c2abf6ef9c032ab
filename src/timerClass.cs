/*
 * Counts a level's time limit down once per second and shows it as mm:ss. Start picks the limit
 * from LevelSelection.clickedLevel, and Update borrows minutes and formats the text. The first
 * frame at 0:00 stops the count and sends LevelFailedBeforePopup to LevelScript. The state is
 * static, so other scripts can read it or stop it through timerstop.
 */
using UnityEngine;

public class timerClass : MonoBehaviour 
{ 
	
	GameObject public_Script;
	public static float timeRemaining=0;
	GameObject levelScriptComponent;
	public static float minuteRemaining;
	public GUIText _txt;
	public static bool canStart;
	public static float starttingTime;
	
	/// <summary>
	/// Statics outlive scene loads, so Awake clears the stop flag for each new level.
	/// </summary>
	void Awake()
	{
		timerstop=false;
		canStart=false;
		oldTime=true;
		newTime=false;
		
	}
    void Start() 
    {
		levelScriptComponent=GameObject.Find("LevelScript");
		
			switch(LevelSelection.clickedLevel)
			{
				case 1:
					timeRemaining = 45;
					minuteRemaining = 0;
					break;
				case 2:
					timeRemaining = 30;
					minuteRemaining = 1;
					break;
				case 3:
					timeRemaining = 10;
					minuteRemaining = 1;
					break;
				case 4:
					timeRemaining = 0;
					minuteRemaining = 1;
					break;
				case 5:
					timeRemaining = 45;
					minuteRemaining = 0;
					break;
				case 6:
					timeRemaining = 10;
					minuteRemaining = 1;
					break;
				case 7:
					timeRemaining = 30;
					minuteRemaining = 1;
					break;
				case 8:
					timeRemaining = 30;
					minuteRemaining = 1;
					break;
				case 9:
					timeRemaining = 45;
					minuteRemaining = 0;
					break;
				case 10:
					timeRemaining = 30;
					minuteRemaining = 1;
					break;
				// Levels outside 1 to 10 get three minutes.
				default:
					timeRemaining = 0;
					minuteRemaining = 3;
					break;
			}
			
		public_Script = GameObject.Find("publicScript");
		InvokeRepeating("decreaseTimeRemaining", 1,1);

    }
	
	void Update () {
		if(!timerstop)
		{
		
			// At 1:00 a tick gives -1, which this turns into 0:59.
			if (timeRemaining < 0) 
			{		
					timeRemaining=59;
					minuteRemaining--;
			}
			
			_txt.text = "0"+ minuteRemaining+":"+timeRemaining;
		
			// Single-digit seconds get a leading zero: minute 1 with 5 seconds reads "01:05".
			if(timeRemaining<=9)
			{
				_txt.text = "0"+ minuteRemaining+":"+"0"+timeRemaining;
			} 
		}
		
		// Runs once: timerstop, set here, ends both the countdown and this check.
		if(!timerstop && timeRemaining<=0 && minuteRemaining <= 0)
		{
			timerstop=true;
			timeRemaining=0;
			minuteRemaining=0;
			
			levelScriptComponent.SendMessage("LevelFailedBeforePopup");
			
			
		}
	}
	
 
	void decreaseTimeRemaining () {
		// Ticking stops at -1, so the seconds never fall further before Update wraps them.
		if (timeRemaining >= 0) {
			timeRemaining -= 1;
		}
	}

	void timeElapsed () {
	}
	
	
	public static bool timeStarted;
	public static bool timerstop;
	
	public void ResetTime () {
		canStart=false;
		timeRemaining = 0;
		oldTime=true;
		newTime=false;
	}
	
	private bool oldTime,newTime;
	
	
}
