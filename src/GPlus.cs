/*
 * Creates one native +1 button for the game's store page and keeps it hidden until Show. Hide and
 * Show record the static isHidden flag, so resuming the app refreshes the button only while it is
 * shown.
 */
using UnityEngine;

public class GPlus : MonoBehaviour {



	private string PlusUrl = "https://market.android.com/details?id=" ;
	private static GPlus _instance = null;

	private AN_PlusButton PlusButton;
	private static bool isHidden  = true;


	/// <summary>
	/// Looked up in the scene on first use and then cached; it stays null if no GPlus exists.
	/// </summary>
	public static GPlus Instance {
		get {
			if(_instance == null) {
				_instance = (GPlus) FindObjectOfType (typeof(GPlus));
			}
			return _instance;
		}
	}
	
	public void Create () {
		// This appends, so repeated calls lengthen the URL.
		PlusUrl +=AdIDs.GamePackageName;
		Debug.LogWarning("Gplus URL :: "+PlusUrl);
		PlusButton = new AN_PlusButton(PlusUrl,  AN_PlusBtnSize.SIZE_STANDARD, AN_PlusBtnAnnotation.ANNOTATION_BUBBLE);
		
		PlusButton.SetGravity(TextAnchor.MiddleRight);
		SetPosition(0, 0);
		Hide();
	}
	
	public void Hide() {
		isHidden = true;
		if(PlusButton!=null)
			PlusButton.Hide();
		
	}
	
	public void Show() {
		isHidden = false;
		if(PlusButton!=null)
			PlusButton.Show();
	}
	
	void OnApplicationPause(bool IsPaused) {
		
		if(!IsPaused) {
			if(PlusButton != null && !isHidden) {
				PlusButton.Refresh();
				
				Debug.Log("+1 buttons refreshed");
			}
		}
	}
	
	
	public  void SetPosition(int x, int y) {
		if(PlusButton != null)
			PlusButton.SetPosition (x, y);
	}
	
}
