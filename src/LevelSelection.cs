/*
 * Runs the level map: Start hides the ten objects Level1 to Level10 and re-enables those the saved
 * unlock count allows, and each mouse press either raycasts onto a level or tests the Next, Prev
 * and Home screen rects. Picking a level stores its name in Loading.levelName and its number in
 * the static clickedLevel, which the gun screen reads later, then loads the LevelTarget scene.
 * Next and Prev tween LevelBg between x = -568 and the origin.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour
{

    public static int clickedLevel =2;
    public static int totalScore;
    public GameObject LevelBg;
    GUITexture Next;
    GUITexture Prev;
    GUITexture Home;

    GUITexture Region;

    GameObject[] Levels = new GameObject[10];



    private Vector3 LevelBgPos = new Vector3(-568, 0, 0);
    Ray ray;
    RaycastHit hit;

    void Awake()
    {
        // Every third visit to the map asks to unlock all levels, as the gun screen does for guns.
        NativeAlertExample.levelshowtimes += 1;
        if (NativeAlertExample.levelshowtimes >= 3)
        {
            NativeAlertExample.ShowLevelAlert();
            NativeAlertExample.levelshowtimes = 0;
        }
    }

    void Start()
    {
        menuScript.frommenu = false;
        Next = GUIUtils.FindAndFit("Next");
        Prev = GUIUtils.FindAndFit("Prev");
        Home = GUIUtils.FindAndFit("Home");
        Region = GUIUtils.FindAndFit("Region");
        // Next shows only when the saved unlock count is above 4; Prev stays hidden until Next is
        // pressed.
        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >4 )
        {
            Next.gameObject.SetActive(true);
        }
        else
        {
            Next.gameObject.SetActive(false);
        }

        Prev.gameObject.SetActive(false);

        // GameObject.Find returns only active objects, so Level1 to Level10 must be active when
        // Start runs; they are hidden here and then re-enabled by checkLock.
        for (int i = 1; i <= Levels.Length; i++)
        {
            Levels[i-1] = GameObject.Find("Level" + i);
            Levels[i-1].SetActive(false);
        }
        checkLock();

    }

    void checkLock()
    {
        print("++++++++" + PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
        // The bound is inclusive, so a saved count n shows n + 1 levels: 0, the default when the
        // key is missing, shows Level1 only, and 4 shows Level1 to Level5.
        for (int i = 0; i <= PlayerPrefs.GetInt(gameEnum.LevelsUnlocked);i++ )
                {
                    Levels[i].SetActive(true);
                }

    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
            MovementControl(Input.mousePosition);
    }


    void MovementControl(Vector2 position)
    {

        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out hit))
        {
            for (int i = 1; i <= Levels.Length; i++)
            {
                if (hit.transform.name == "Level" + i)
                {
                    Loading.levelName = "Level" + i;
                    clickedLevel = i;
                    Application.LoadLevel("LevelTarget");
                    print("i:=" + i);
                }
            }
        }
        // Each arrow reacts only while it is active, so a tap where the hidden arrow sits does
        // nothing; the slide takes 1 s.
        if (Next.GetScreenRect().Contains(position) && Next.gameObject.activeInHierarchy==true)
        {
            iTween.MoveTo(LevelBg.gameObject, iTween.Hash("x", LevelBgPos.x, "y", LevelBgPos.y, "z", LevelBgPos.z, "time", 1, "delay", 0));
            Prev.gameObject.SetActive(true);
            Next.gameObject.SetActive(false);
        }
        if (Prev.GetScreenRect().Contains(position) && Prev.gameObject.activeInHierarchy == true)
        {
            iTween.MoveTo(LevelBg.gameObject, iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time", 1, "delay", 0));
            Prev.gameObject.SetActive(false);
            Next.gameObject.SetActive(true);
        }
        if (Home.GetScreenRect().Contains(position))
        {
            Application.LoadLevel("Menu");
        }
    }

}
