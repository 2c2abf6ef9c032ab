/*
 * Runs a store screen with three purchase buttons. At start it hides the second and third buttons
 * according to saved gun and level progress. On each new left mouse press it hit-tests the pointer
 * against every visible button and starts a Google Play in-app purchase of the product whose index
 * in the shared product list matches the button's number.
 */
using UnityEngine;

public class JStore : MonoBehaviour {
	private GUITexture Store_Text;
	private GUITexture noads;
	private GUITexture unlockguns;
	private GUITexture unlockgunslevels;
	private GUITexture Exit_BT;
	private GUITexture Buy1;
	private GUITexture Buy2;
	private GUITexture Buy3;
	public GUITexture btn1;
	public GUITexture btn2;
	public GUITexture btn3;
	private Vector3 Store_Textpos = new Vector3(0.4f,0.85f,2);
	private Vector3 noadspos = new Vector3(0.06f,0.19f,1);
	private Vector3 unlockgunspos = new Vector3(0.36f,0.19f,1);
	private Vector3 unlockgunslevelspos = new Vector3(0.66f,0.19f,1);
	private Vector3 Exit_BTpos = new Vector3(0,0,2);
	private Vector3 Buy1pos = new Vector3(0.11f,0.15f,1);
	private Vector3 Buy2pos = new Vector3(0.42f,0.15f,1);
	private Vector3 Buy3pos = new Vector3(0.71f,0.15f,1);
	private bool onTimeclick;
	private bool mgamesclicked;
	public GameObject storeObj;
	
	void Start() {
		checkLocks();
	}
	
	void checkLocks(){
		// GetInt returns 0 for keys never saved, so a fresh install counts as having no guns; btn3
		// also needs LevelsUnlocked of at least 10 to be hidden.
		if (PlayerPrefs.GetInt(gameEnum.GunNumber1) == 0 && PlayerPrefs.GetInt(gameEnum.GunNumber2) == 0 && PlayerPrefs.GetInt(gameEnum.GunNumber3) == 0 && PlayerPrefs.GetInt(gameEnum.GunNumber4) == 0 && PlayerPrefs.GetInt(gameEnum.GunNumber5) == 0) {
			btn2.gameObject.SetActive(false);
		}
		if (PlayerPrefs.GetInt(gameEnum.GunNumber1) == 0 && PlayerPrefs.GetInt(gameEnum.GunNumber2) == 0 && PlayerPrefs.GetInt(gameEnum.GunNumber3) == 0 && PlayerPrefs.GetInt(gameEnum.GunNumber4) == 0 && PlayerPrefs.GetInt(gameEnum.GunNumber5) == 0 && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 10) {
			btn3.gameObject.SetActive(false);
		}
	}	
	
	void Update() {
        // GetMouseButtonDown fires only on the press frame, so holding the button down does not
        // repeat the purchase.
        if (Input.GetMouseButtonDown(0)) {
            MovingControls(Input.mousePosition);
        }
	}
	
	void MovingControls(Vector2 position) {
		// The three checks are independent, so overlapping button rectangles would start several
		// purchases from one click.
		if(btn1.GetScreenRect().Contains(position) && btn1.gameObject.activeInHierarchy) {
			Debug.Log("Btn Click1");
			// Button n buys allSkus[n], so the list needs at least four entries.
			GoogleIAB.purchaseProduct(DaldaLorInApps.Instance.allSkus[1]);
			  onTimeclick = true;
		}
		
		if(btn2.GetScreenRect().Contains(position) && btn2.gameObject.activeInHierarchy) {
			Debug.Log("Btn Click2");
			GoogleIAB.purchaseProduct(DaldaLorInApps.Instance.allSkus[2]);
			  onTimeclick = true;
		}
		
		if(btn3.GetScreenRect().Contains(position) && btn3.gameObject.activeInHierarchy) {
			Debug.Log("Btn Click3");
			GoogleIAB.purchaseProduct(DaldaLorInApps.Instance.allSkus[3]);
			  onTimeclick = true;
		}
	}
}
