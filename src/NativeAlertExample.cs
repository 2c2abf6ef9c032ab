/*
 * Opens native Yes/No prompts and, on a Yes, buys the matching product: SKU index 1 for guns and 3
 * for levels.
 */
using UnityEngine;
using NativeAlert;

/// <summary>
/// Yes/No unlock prompts. shownAlert records which prompt is open so the shared finish callback can pick
/// the product.
/// </summary>
public class NativeAlertExample : MonoBehaviour {

		
public static string	shownAlert=string.Empty;

string log = string.Empty;

private void OnEnable()
{
	// Handlers are attached only while the component is enabled, so a disabled component ignores
	// alert results.
	NativeAlertListener.onFinish += OnAlertFinish;
	NativeAlertListener.onCancel += OnAlertCancel;
}

private void OnDisable()
{
	NativeAlertListener.onFinish -= OnAlertFinish;
	NativeAlertListener.onCancel -= OnAlertCancel;
}

private void OnAlertFinish(string clickedBtn)
{
	// Labels are compared as text, so they must match the button strings passed to
	// AndroidNativeAlert.ShowAlert; No does nothing.
	if( clickedBtn == "Yes" && shownAlert=="guns")
	{
		GoogleIAB.purchaseProduct(DaldaLorInApps.Instance.allSkus[1]);
      
	}
	if( clickedBtn == "Yes" && shownAlert=="level")
	{
		GoogleIAB.purchaseProduct(DaldaLorInApps.Instance.allSkus[3]);
      
	}
}
	
private void OnAlertCancel()
{
	// Cancel only appends to a local log, and no purchase starts.
	log += "\n Cancelled";
}
	
	
public static int gunsshowtimes=0;	

public static int levelshowtimes=0;
	
	
	
	public static void ShowAlert()
	{
		shownAlert="guns";
		AndroidNativeAlert.ShowAlert(  string.Empty, "Do you want to unlock all Guns?", "Yes", "No" );
	}
	
	public static void ShowLevelAlert()
	{
		shownAlert="level";
		AndroidNativeAlert.ShowAlert(  string.Empty, "Do you want to unlock all levels?", "Yes", "No" );
	}
}
