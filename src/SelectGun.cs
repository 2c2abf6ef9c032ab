/*
 * Runs the gun selection screen, where the player browses five guns, buys locked ones with saved
 * money and equips one before the chosen level loads. Start sizes every GUI element from the
 * screen size, tweens the gun rack into place and sets up the first gun. Input arrives through
 * MovementControl on mouse release and through Swipe every frame. Both change currentIndex (1 to
 * 5) and then call CheckIndex to show that gun and checkLocks to set the Buy button texture. That
 * texture's name acts as the button's state: Enquip_BT equips the gun and loads the Loading scene,
 * and Buy_BT tries a purchase or opens the store.
 */
using UnityEngine;

public class SelectGun : MonoBehaviour {

	public GUITexture[] gunBox;

    public GUITexture[] gunDetails;

    public GUITexture[] gunsPng;

    public GUIText[] gunCostText;

    public GameObject gunModel1;
    public GameObject gunModel2;
    public GameObject gunModel3;
    public GameObject gunModel4;
    public GameObject gunModel5;

    private GUIText gname1, gname2, gname3,gname4,gname5;
	private GUITexture Buybtn;
	private GUITexture bg;
	private GUITexture title;
	private GUITexture back;
    private GUITexture store;
	private GUITexture blackbg;
    private GUITexture hover;
    private GUITexture unlockallguns;
    public GUIText MoneyTxt;
    private GUITexture notmoney;
	/// <summary>
	/// Zero-based index of the equipped gun, copied from clickCount when Equip is pressed; being
	/// static it keeps its value across scene loads.
	/// </summary>
	public static int Guncount = 0;
	/// <summary>
	/// Static unlock flags, indexed zero-based like GunCost and gunBox; only the first gun starts
	/// unlocked. A purchase sets the flag here and also writes "true" under the gun's PlayerPrefs
	/// key.
	/// </summary>
	public static  bool[] UnlockGuns = new bool[]{true,false,false,false,false};
    GUITexture[] UpgGun = new GUITexture[5];
	GameObject Guns;
    /// <summary>
    /// One highlight position per gun box, sharing x and z; y steps down by 0.16 from 0.7225 to
    /// 0.0825, and CheckIndex moves the hover texture between them.
    /// </summary>
    private Vector3 hoverPos1 = new Vector3(0.09170914f, 0.722491f, 7.924638f);
	private Vector3 hoverPos2 = new Vector3(0.09170914f, 0.5624912f, 7.924638f);
    private Vector3 hoverPos3 = new Vector3(0.09170914f, 0.4024911f, 7.924638f);
	private Vector3 hoverPos4 = new Vector3(0.09170914f, 0.2424912f, 7.924638f);
    private Vector3 hoverPos5 = new Vector3(0.09170914f, 0.08249092f, 7.924638f);
	private Vector3 BuybtnPos = new Vector3(.385f,.07f,2);
	private Vector3 playBtnPos = new Vector3(.815f,.05f,2);
	private Vector3 playBtn1Pos = new Vector3(0.03f ,0.1f ,2);
    GUITexture Lockimg1;
    GUITexture Lockimg2;
    GUITexture Lockimg3;
    GUITexture Lockimg4;
    GUITexture Lockimg5;
    Ray ray;
    RaycastHit hit;
	private Vector3 levelPos1  = new Vector3(0,0,2);
	private Vector3 levelPos2  = new Vector3(-30,0,2);
	private Vector3 levelPos3  = new Vector3(-60,0,2);
	private Vector3 levelPos4  = new Vector3(-90,0,2);
	private Vector3 levelPos5  = new Vector3(-120,0,2);
    GUIText[] Lock = new GUIText[5];
	private int totalGuns = 5;
	
	private int increase = 30;
    public GameObject coineffect;

    /// <summary>
    /// Price per gun, zero-based: gun 1 is free, gun 2 costs 1500 and gun 5 costs 20000; it is
    /// compared with the saved TotalMoney.
    /// </summary>
    int[] GunCost = new int[]{0,1500,10000,15000,20000};

    /// <summary>
    /// One-based selected gun, 1 to 5; CheckIndex keeps clickCount equal to currentIndex - 1.
    /// </summary>
    int currentIndex = 1;
    public int clickCount = 0;
    public GameObject GUNTEXT;
    public GUIStyle guiStyle;
    public GUIStyle prev;
    public GUIStyle next;
	public static int Money;

    /// <summary>
    /// Set true in Start, it lets Update call Swipe every frame.
    /// </summary>
    private bool swipe;
    private Vector2 firstPressPos;
    private Vector2 secondPressPos;
    private Vector2 currentSwipe;
    private bool loadIndex;


    void Awake()
    {
        // The counter lives on NativeAlertExample rather than on this component, so it counts
        // visits across scene loads; on the third visit the alert shows and the counter resets.
        NativeAlertExample.gunsshowtimes+=1;
        if (NativeAlertExample.gunsshowtimes >=3)
        {
            NativeAlertExample.ShowAlert();
            NativeAlertExample.gunsshowtimes = 0;
        }
    }

	void Start () {

        Debug.Log(PlayerPrefs.GetInt(gameEnum.GunNumber1));
        Debug.Log(PlayerPrefs.GetInt(gameEnum.GunNumber2));
        Debug.Log(PlayerPrefs.GetInt(gameEnum.GunNumber3));
        Debug.Log(PlayerPrefs.GetInt(gameEnum.GunNumber4));
        Debug.Log(PlayerPrefs.GetInt(gameEnum.GunNumber5));
	

		#region blackbg

		// Sizes come from Screen.width and Screen.height, so the layout scales with resolution; on
		// a 1280x720 screen the back button becomes 217.6 x 72 pixels.
		blackbg = GameObject.Find("blackbg").guiTexture;
		blackbg.pixelInset = new Rect(0,0,Screen.width,Screen.height);
        #endregion

        #region unlock btn
        unlockallguns = GameObject.Find("unlockallguns").guiTexture;
        unlockallguns.pixelInset = new Rect(0, 0, Screen.width * 0.25f, Screen.height * 0.15f);
        #endregion


		#region back button
		back = GameObject.Find("back").guiTexture;
		back.pixelInset = new Rect(0,0,Screen.width * 0.17f,Screen.height * 0.10f);
		#endregion

       
        gname1 = GameObject.Find("gunName1").guiText;
        // Integer division sets the name font size; a 1280-pixel-wide screen gives 1280 / 26 = 49.
        gname1.fontSize = Screen.width / 26;
        gname2 = GameObject.Find("gunName2").guiText;
        gname2.fontSize =Screen.width / 26;
        gname3 = GameObject.Find("gunName3").guiText;
        gname3.fontSize = Screen.width / 26;
        gname4 = GameObject.Find("gunName4").guiText;
        gname4.fontSize = Screen.width / 26;
        gname5 = GameObject.Find("gunName5").guiText;
        gname5.fontSize = Screen.width / 26;
       

		swipe = true;

        // Cost texts get a smaller font than the names: 1280 / 40 = 32.
        for (int j = 0; j < gunCostText.Length; j++) 
        {
            gunCostText[j].fontSize = Screen.width / 40;
        }

       

        // gunDetails and gunsPng are indexed with gunBox's count, so each must hold at least as
        // many entries as gunBox.
        for (int i = 0; i < gunBox.Length; i++)
        {
            gunBox[i].pixelInset = new Rect(0, 0, Screen.width * 0.20f, Screen.height * 0.15f);
            gunDetails[i].pixelInset = new Rect(0, 0, Screen.width * 0.23f, Screen.height * 0.20f);
            gunsPng[i].pixelInset = new Rect(0, 0, Screen.width * 0.205f, Screen.height * 0.265f);
        }


		hover = GameObject.Find("hover").guiTexture;
        hover.pixelInset = new Rect(0, 0, Screen.width * 0.20f, Screen.height * 0.15f);
		#region title

		title = GameObject.Find("title").guiTexture;
		title.pixelInset = new Rect(0,0,Screen.width * 0.38f,Screen.height * 0.14f);
		
		#endregion


		#region chooseGunbg

		bg = GameObject.Find("bg").guiTexture;
		bg.pixelInset = new Rect(0,0,Screen.width * 0.9f,Screen.height * 0.85f);
		#endregion
			menuScript.frommenu = false;

		#region moneytext
		guiStyle.fontStyle = FontStyle.Bold; 
		// guiStyle draws the money label in OnGUI; at 1280 pixels wide its font size is 28.
		guiStyle.fontSize = Screen.width / 45; 
		
		#endregion
		#region  Buybtn
		Buybtn = GameObject.Find("Buybtn").guiTexture;
		Buybtn.pixelInset = new Rect(0,0,Screen.width * 0.19f,Screen.height * 0.07f);

		#endregion


		#region UpgradedGuns

		for(int i=1;i<=UpgGun.Length;i++)
		{
            UpgGun[i - 1] = GUIUtils.FindAndFit("Gun" + i);
		}

        Lockimg1  =   GUIUtils.FindAndFit("Lockimg1");


        notmoney = GameObject.Find("notmoney").guiTexture;
       notmoney.pixelInset = new Rect(0,0,Screen.width * 0.3f,Screen.height * 0.1f);
       // The not-enough-money image starts hidden, and checkLocks hides it again on every refresh.
       notmoney.gameObject.SetActive(false);
		#endregion

		
		
		#region Guns
		
		Guns = GameObject.Find("Guns");
		// The rack moves to (0, 0, 2) over 1 s after a 0.3 s delay; the gun text moves there in
		// 0.2 s.
		iTween.MoveTo (Guns.gameObject, iTween.Hash ("x", 0, "y", 0, "z", 2, "time", 1, "delay", 0.3f, "easetype", "easeIn"));
        iTween.MoveTo(GUNTEXT.gameObject, iTween.Hash("X", 0, "Y", 0, "z", 2, "time", 0.2));
        // checkLocks replaces this texture right away, based on whether the first gun is unlocked.
        Buybtn.gameObject.guiTexture.texture = Resources.Load("Enquip_BT") as Texture2D;
        // clickCount is still 0 and currentIndex still 1 here, so checking locks before CheckIndex
        // gives the same result as the later refreshes, which run CheckIndex first.
        checkLocks();
		CheckIndex();

		#endregion
		
	}


    
	
	// Update is called once per frame
	void Update () {

      

        // Taps are handled on release, and Swipe reads its own press and release, so one release
        // reaches both MovementControl and Swipe in the same frame.
        if (Input.GetMouseButtonUp(0))
		
			MovementControl(Input.mousePosition);

        if (swipe) 
        {
            Swipe();
        }
    }

    /// <summary>
    /// Shows only the model, name image, name text and cost text of currentIndex and moves the
    /// highlight onto its box. Any value outside 1..5 matches no case and changes nothing.
    /// </summary>
    void CheckIndex()
    {

        // Both clips play at the main camera on every call, including the first call from Start.
        AudioSource.PlayClipAtPoint(Resources.Load("swipe") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
        AudioSource.PlayClipAtPoint(Resources.Load("dust") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
        if (loadIndex == false)
        {
            if (GameObject.Find("Fireworks(Clone)") == null)
            {
            }
        }
        switch(currentIndex)
        {
            case 1:
                // clickCount mirrors currentIndex zero-based; checkLocks and the Equip handler
                // read it, so CheckIndex has to run before them after each index change.
                clickCount = 0;
                hover.transform.position = hoverPos1;
                gunModel1.SetActive(true);
                gunModel2.SetActive(false);
                gunModel3.SetActive(false);
                gunModel4.SetActive(false);
                gunModel5.SetActive(false);
                GameObject.Find("gn1").guiTexture.enabled = true;
                GameObject.Find("gn2").guiTexture.enabled = false;
                GameObject.Find("gn3").guiTexture.enabled = false;
                GameObject.Find("gn4").guiTexture.enabled = false;
                GameObject.Find("gn5").guiTexture.enabled = false;

                GameObject.Find("gunName1").guiText.enabled = true;
                GameObject.Find("gunName2").guiText.enabled = false;
                GameObject.Find("gunName3").guiText.enabled = false;
                GameObject.Find("gunName4").guiText.enabled = false;
                GameObject.Find("gunName5").guiText.enabled = false;

                for (int i = 0; i < gunCostText.Length; i++)
                {
                    gunCostText[i].enabled = false;
                }
                // Only the selected gun's cost text stays visible; gunCostText needs at least
                // currentIndex entries.
                gunCostText[currentIndex - 1].enabled = true;
                break;
            case 2:
                clickCount = 1;
                hover.transform.position = hoverPos2;
                gunModel1.SetActive(false);
                gunModel2.SetActive(true);
                gunModel3.SetActive(false);
                gunModel4.SetActive(false);
                gunModel5.SetActive(false);
                GameObject.Find("gn1").guiTexture.enabled = false;
                GameObject.Find("gn2").guiTexture.enabled = true;
                GameObject.Find("gn3").guiTexture.enabled = false;
                GameObject.Find("gn4").guiTexture.enabled = false;
                GameObject.Find("gn5").guiTexture.enabled = false;

                GameObject.Find("gunName1").guiText.enabled = false;
                GameObject.Find("gunName2").guiText.enabled = true;
                GameObject.Find("gunName3").guiText.enabled = false;
                GameObject.Find("gunName4").guiText.enabled = false;
                GameObject.Find("gunName5").guiText.enabled = false;

                 for (int i = 0; i < gunCostText.Length; i++)
                {
                    gunCostText[i].enabled = false;
                }
                gunCostText[currentIndex-1].enabled = true;
                break;
            case 3:
                clickCount = 2;
                hover.transform.position  = hoverPos3;
                gunModel1.SetActive(false);
                gunModel2.SetActive(false);
                gunModel3.SetActive(true);
                gunModel4.SetActive(false);
                gunModel5.SetActive(false);

                GameObject.Find("gn1").guiTexture.enabled = false;
                GameObject.Find("gn2").guiTexture.enabled = false;
                GameObject.Find("gn3").guiTexture.enabled = true;
                GameObject.Find("gn4").guiTexture.enabled = false;
                GameObject.Find("gn5").guiTexture.enabled = false;

                GameObject.Find("gunName1").guiText.enabled = false;
                GameObject.Find("gunName2").guiText.enabled = false;
                GameObject.Find("gunName3").guiText.enabled = true;
                GameObject.Find("gunName4").guiText.enabled = false;
                GameObject.Find("gunName5").guiText.enabled = false;

                for (int i = 0; i < gunCostText.Length; i++)
                {
                    gunCostText[i].enabled = false;
                }
                gunCostText[currentIndex - 1].enabled = true;
                break;
            case 4:
                clickCount = 3;
                hover.transform.position = hoverPos4;
                gunModel1.SetActive(false);
                gunModel2.SetActive(false);
                gunModel3.SetActive(false);
                gunModel4.SetActive(true);
                gunModel5.SetActive(false);

                GameObject.Find("gn1").guiTexture.enabled = false;
                GameObject.Find("gn2").guiTexture.enabled = false;
                GameObject.Find("gn3").guiTexture.enabled = false;
                GameObject.Find("gn4").guiTexture.enabled = true;
                GameObject.Find("gn5").guiTexture.enabled = false;

                GameObject.Find("gunName1").guiText.enabled = false;
                GameObject.Find("gunName2").guiText.enabled = false;
                GameObject.Find("gunName3").guiText.enabled = false;
                GameObject.Find("gunName4").guiText.enabled = true;
                GameObject.Find("gunName5").guiText.enabled = false;

                for (int i = 0; i < gunCostText.Length; i++)
                {
                    gunCostText[i].enabled = false;
                }
                gunCostText[currentIndex - 1].enabled = true;
                break;
            case 5:
                clickCount = 4;
                hover.transform.position = hoverPos5;
                gunModel1.SetActive(false);
                gunModel2.SetActive(false);
                gunModel3.SetActive(false);
                gunModel4.SetActive(false);
                gunModel5.SetActive(true);

                GameObject.Find("gn1").guiTexture.enabled = false;
                GameObject.Find("gn2").guiTexture.enabled = false;
                GameObject.Find("gn3").guiTexture.enabled = false;
                GameObject.Find("gn4").guiTexture.enabled = false;
                GameObject.Find("gn5").guiTexture.enabled = true;

                GameObject.Find("gunName1").guiText.enabled = false;
                GameObject.Find("gunName2").guiText.enabled = false;
                GameObject.Find("gunName3").guiText.enabled = false;
                GameObject.Find("gunName4").guiText.enabled = false;
                GameObject.Find("gunName5").guiText.enabled = true;

                for (int i = 0; i < gunCostText.Length; i++)
                {
                    gunCostText[i].enabled = false;
                }
                gunCostText[currentIndex - 1].enabled = true;
                break;
        }
    }

    /// <summary>
    /// Chooses the Buy button texture from UnlockGuns[clickCount]: Enquip_BT when that gun is
    /// unlocked, Buy_BT otherwise. With clickCount 2 and only the first gun unlocked the button
    /// shows Buy_BT, and MovementControl then treats a press as a purchase.
    /// </summary>
    void checkLocks()
    {

        Debug.Log("clickedCount"+ clickCount);
        notmoney.gameObject.SetActive(false);
        for (int btnno = 1; btnno <= UnlockGuns.Length; btnno++)
        {
           print( UnlockGuns[clickCount]+"...");
            if(UnlockGuns[clickCount])
            {
                Buybtn.gameObject.guiTexture.texture = Resources.Load("Enquip_BT") as Texture2D;
                
            }
            else
            {
                Buybtn.gameObject.guiTexture.texture = Resources.Load("Buy_BT") as Texture2D;
            }

             
        }
    
    }

    void OnGUI()
    {

        // The label rereads TotalMoney on every GUI event, so a purchase shows at once; the
        // position is about 74% across and 80% down the screen (1 / 1.35 and 1 / 1.25).
        GUI.Label(new Rect(Screen.width / 1.35f, Screen.height / 1.25f, 1000, 1000), "Available Money" + "\n         " + "$ " +PlayerPrefs.GetInt("TotalMoney").ToString(), guiStyle);

        if(clickCount< totalGuns-1)
        {
        }
		
		#region Previous btn
		
        if (clickCount > 0)
        {
        }
		
		#endregion      
    }

  

    void MovementControl(Vector2 position)
    {
        // Starts an in-app purchase of the product at index 1 of allSkus; nothing here waits for
        // the result.
        if (unlockallguns.GetScreenRect().Contains(position))
        {
            print("unlockallguns");
            GoogleIAB.purchaseProduct(DaldaLorInApps.Instance.allSkus[1]);
        }
        for (int i = 1; i <= 5; i++)
        {
            #region back button
            if (back.GetScreenRect().Contains(position))
            {

     			Application.LoadLevel("levelSelection");
            }
            #endregion


            // Equip works only while the button shows Enquip_BT, which checkLocks sets for
            // unlocked guns.
            if (Buybtn.GetScreenRect().Contains(position) && Buybtn.gameObject.guiTexture.texture.name == "Enquip_BT")
            {
				Guncount = clickCount;
                // The scene name comes from the level picked on the map; clickedLevel 3 gives
                // "LEVEL3".
                Loading.levelName = "LEVEL" + LevelSelection.clickedLevel;
				Application.LoadLevel("Loading");
            }
      
        }
        // Every box containing the tap takes part, and the last matching check sets currentIndex,
        // so with overlapping boxes the higher index wins.
        for (int i = 0; i < gunBox.Length; i++)
        {
            if (gunBox[i].GetScreenRect().Contains(Input.mousePosition))
            {

                Debug.Log(gunBox[i]);
                if (gunBox[0].GetScreenRect().Contains(Input.mousePosition))
                {
                    currentIndex = 1;
                }
                if (gunBox[1].GetScreenRect().Contains(Input.mousePosition))
                {
                    currentIndex = 2;
                }
                if (gunBox[2].GetScreenRect().Contains(Input.mousePosition))
                {
                    currentIndex = 3;
                }
                if (gunBox[3].GetScreenRect().Contains(Input.mousePosition))
                {
                    currentIndex = 4;
                }
                if (gunBox[4].GetScreenRect().Contains(Input.mousePosition))
                {
                    currentIndex = 5;
                }
                // The view refreshes before the button texture, since checkLocks reads the
                // clickCount that CheckIndex has just set.
                CheckIndex();
                checkLocks();
                
                // A Fireworks prefab from Resources spawns for each box that contains the tap.
                Instantiate(Resources.Load("Fireworks"));
            }
        }
     
          

            if (Buybtn.GetScreenRect().Contains(position) && Buybtn.gameObject.guiTexture.texture.name == "Buy_BT")
            {
              // A purchase needs the gun locked and enough money; with TotalMoney 2000 and gun 2
              // selected, 2000 >= 1500, so 500 remains and the gun unlocks.
              if(UnlockGuns[currentIndex-1] == false && PlayerPrefs.GetInt("TotalMoney") >= GunCost[currentIndex-1])
                  {
                    print(currentIndex+"..");
                    // The new balance is saved at once, and switching the texture to Enquip_BT
                    // makes the next press on the button equip this gun.
                    PlayerPrefs.SetInt("TotalMoney", PlayerPrefs.GetInt("TotalMoney") - GunCost[currentIndex - 1]);
                    Buybtn.gameObject.guiTexture.texture = Resources.Load("Enquip_BT") as Texture2D;
                    GameObject coineffectobj = (GameObject)Instantiate(coineffect, new Vector3(0, 1.5f, 1), new Quaternion(0, 0, 0, 1));
                    UnlockGuns[currentIndex - 1] = true;
                    Destroy(coineffectobj, 0.5f);
                    // Each gun index has its own PlayerPrefs key, and the string "true" is stored
                    // under the key for the bought gun.
                    if(currentIndex == 1)
                     {
                            PlayerPrefs.SetString(gameEnum.GunNumber1, "true");   
                     }
                    if (currentIndex == 2) 
                    {
                        PlayerPrefs.SetString(gameEnum.GunNumber2, "true");
                    }

                    if (currentIndex == 3)
                    {
                        PlayerPrefs.SetString(gameEnum.GunNumber3, "true");
                    }
                    if (currentIndex == 4)
                    {
                        PlayerPrefs.SetString(gameEnum.GunNumber4, "true");
                    }
                    if (currentIndex == 5)
                    {
                        PlayerPrefs.SetString(gameEnum.GunNumber5, "true");
                    }    

                }
              

                  else if(UnlockGuns[currentIndex - 1] == false)
                  {
                      // A locked gun the player cannot afford sends them to the store scene and
                      // records "gunSel" in menuScript.storeFrom.
                      Debug.Log("not enough money");
                      Application.LoadLevel("store");
                      menuScript.storeFrom = "gunSel";
                      notmoney.gameObject.SetActive(true);
                  }
            }
    
    }
    /// <summary>
    /// Reads horizontal swipes that start inside the middle band of the screen. A right swipe steps
    /// the index down and a left swipe steps it up; the ends wrap between 5 and 1, and the view is
    /// refreshed as a box tap does. The swipe direction is normalised, so a mostly horizontal drag
    /// needs |x| &gt; 0.8 and |y| &lt; 0.5.
    /// </summary>
    public void Swipe()
    {
        if (Input.GetMouseButtonDown(0))
        {
            firstPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        }

        // firstPressPos keeps the last press, and only presses with x between 23% and 78% of the
        // width and y above 25% of the height count; mouse y is measured from the bottom of the
        // screen.
        if (firstPressPos.x > Screen.width * 0.23f && firstPressPos.x < Screen.width * 0.78f && firstPressPos.y>Screen.height * 0.25f)		
        {
            if (Input.GetMouseButtonUp(0))
            {

             secondPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
            // Normalising removes the drag length, so only direction counts; a drag from (640,
            // 400) to (400, 410) gives (-240, 10), about (-0.999, 0.042), a left swipe.
            currentSwipe.Normalize();

            // A right swipe steps down, so index 1 wraps to 5.
            if (currentSwipe.x > 0.8 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
            {
                if (currentIndex <=1 )
                {
                   	currentIndex = 5;
                }
                else
                {
                    currentIndex -= 1;
                }
                Debug.Log(currentIndex);
                loadIndex = false;
                 Debug.Log(currentIndex+"index");
                CheckIndex();
                checkLocks();
            }
            if (currentSwipe.x < -0.8 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
            {
                if (currentIndex >=5)
                {
                    currentIndex = 1;
                }
                else
                {
                    currentIndex += 1;
                }
                Debug.Log(currentIndex + "index");
                loadIndex = false;
                CheckIndex();
                checkLocks();

            }
            }

           }
      
  
    
    }



    
}
