using UnityEngine;
using System.Collections;

/// <summary>
/// Mission popup: after 2 s it hides the gun view and pauses play until closeButton is tapped.
/// </summary>
public class SetTarget : MonoBehaviour {

    GUITexture closeButton;
    GameObject GunView;

	// Use this for initialization
	void Start () {
        StartCoroutine(Wait());
	    
	}
	
	// Update is called once per frame
	void Update () {
	    if(Input.GetMouseButtonDown(0))
        MovingControls(Input.mousePosition);
	}

	IEnumerator Wait()
	{
		yield return new WaitForSeconds (2);
		closeButton = GUIUtils.FindAndFit("closeButton");


        GunView = GameObject.Find("GunView");
        GunView.gameObject.SetActive(false);
        // Time.timeScale 0 freezes scaled time; WaitForSeconds would no longer finish after this
        // point.
        Time.timeScale=0;
        Application.targetFrameRate=0;

	}

    void MovingControls( Vector2 position)
    {
        // closeButton is assigned only after the 2 s wait; a tap before then does nothing.
        if (closeButton && closeButton.GetScreenRect().Contains(position) && closeButton.gameObject.activeInHierarchy)
        {
    		// Restores normal time and a 60 fps target, then hides the popup and shows the gun
    		// view again.
    		Time.timeScale = 1;
            Application.targetFrameRate = 60;
            this.gameObject.SetActive(false);
            GunView.gameObject.SetActive(true);
    	}
    	
    }

}
