// The game's scenes as the console host builds them: only the objects the scripts find by name or get
// through their public fields, with the places and sizes that taps need. There is no art and there
// are no scene files; GUITexture places are fractions of the screen, as in Unity.
using System;
using UnityEngine;

public static class Scenes
{
	/// <summary>The code that builds the named scene, matched without case, or null.</summary>
	public static Action Find(string name)
	{
		int level;
		switch (name.ToLowerInvariant())
		{
			case "menu": return Menu;
			case "settings": return Settings;
			case "levelselection": return LevelMap;
			case "leveltarget": return GunScreen;
			case "store": return Store;
			case "loading": return () => Add<Loading>("Loading");
			// The result scenes build nothing but still load, unlike a null return, which makes
			// LoadScene log an error and keep the old scene.
			case "levelcomplete": case "levelfailed": case "gamewin": return () => { };
			case "test": return Distance;
		}
		// "Level3" gives Substring "3", within 1 to 10, so Level builds it; "level0", "level11"
		// and "levelx" return null.
		if (name.ToLowerInvariant().StartsWith("level") && int.TryParse(name.Substring(5), out level) && level >= 1 && level <= 10)
			return Level;
		return null;
	}

	static GameObject Obj(string name, GameObject parent = null)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		return g;
	}

	static T Add<T>(string name) where T : Component, new() { return Obj(name).AddComponent<T>(); }

	/// <summary>
	/// x and y are fractions of the screen, while width and height are pixels of the inset; left at
	/// zero, the texture is only a point that Where can still find by its centre.
	/// </summary>
	static GUITexture Tex(string name, float x, float y, float width = 0, float height = 0, GameObject parent = null)
	{
		GUITexture texture = Obj(name, parent).AddComponent<GUITexture>();
		texture.transform.position = new Vector3(x, y, 0);
		texture.pixelInset = new Rect(0, 0, width, height);
		return texture;
	}

	/// <summary>A texture that GUIUtils.FindAndFit sizes: its scale is its size as a fraction of the screen.</summary>
	static GUITexture Fit(string name, float x, float y, float width, float height, GameObject parent = null)
	{
		// The inset stays zero until FindAndFit turns the scale into pixels, so Next at 0.08 by
		// 0.1 becomes 102.4 by 72 on 1280 by 720.
		GUITexture texture = Tex(name, x, y, 0, 0, parent);
		texture.transform.localScale = new Vector3(width, height, 1);
		return texture;
	}

	static GUIText Text(string name, float x, float y, string text = "")
	{
		GUIText label = Obj(name).AddComponent<GUIText>();
		label.transform.position = new Vector3(x, y, 0);
		label.text = text;
		return label;
	}

	static void MainCamera(float x, float y, float size)
	{
		GameObject camera = Obj("Main Camera");
		// The tag is what makes Camera.main find this camera, which Where and LevelSelection
		// depend on.
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(x, y, -10);
		camera.AddComponent<Camera>().orthographicSize = size;
	}

	static void Fade()
	{
		// The fade covers the whole 1280 by 720 screen from the origin and starts fully
		// transparent.
		GUITexture fade = Tex("BgFadeObj", 0, 0, Screen.width, Screen.height);
		fade.color = new Color(0, 0, 0, 0);
		fade.gameObject.AddComponent<BgFade>();
	}

	// The buttons wait off the right edge until menuScript slides them in.
	static void Menu()
	{
		Obj("Camera1").AddComponent<Animator>();
		Tex("title", 0.3f, 0.55f, 500, 200);
		Tex("playBtn", 1.1f, 0.18f, 200, 80);
		foreach (string button in new[] { "settingBtn", "mgBtn", "storeGui" }) Tex(button, 1.1f, 0.5f, 120, 60);
		foreach (string button in new[] { "achvmnt", "leader" }) Tex(button, 1.1f, 0.1f, 50, 40);
		Fade();
		GameObject sound = Obj("BGsound");
		// The sound object starts inactive and is handed to menuScript through its bgSound field.
		sound.SetActive(false);
		Add<menuScript>("menuScript").bgSound = sound;
		Add<GPlus>("GPlus");
	}

	static void Settings()
	{
		// Settings textures have no size, so each can be tapped only at its placed point.
		Tex("blackbg", 0, 0);
		Tex("bg", 0.175f, 0.1f);
		Tex("title", 0.3f, 0.75f);
		Tex("f_b", 0.2f, 0.45f);
		Tex("more", 0.42f, 0.45f);
		Tex("sound", 0.64f, 0.45f);
		Tex("backBtn", 0.05f, 0.05f);
		Fade();
		Obj("BGsound");
		Add<settings>("settings");
	}

	// The camera shows 568 by 320 world units, one page of the map; LevelBg holds both pages.
	static void LevelMap()
	{
		MainCamera(284, 160, 160);
		GameObject map = Obj("LevelBg");
		for (int i = 0; i < 10; i++)
		{
			GameObject level = Obj("Level" + (i + 1), map);
			// Level1 sits at x 190 and Level5 at 550, both on the first page; Level6 is at 190 +
			// 568 = 758, off camera until LevelBg moves by −568.
			level.transform.localPosition = new Vector3(190 + i % 5 * 90 + i / 5 * 568, 160, 0);
			// Each level needs a collider, because LevelSelection picks levels by raycast rather
			// than by screen rectangle.
			level.AddComponent<BoxCollider>().size = new Vector3(80, 80, 1);
		}
		Fit("Next", 0.9f, 0.05f, 0.08f, 0.1f);
		Fit("Prev", 0.02f, 0.05f, 0.08f, 0.1f);
		Fit("Home", 0.02f, 0.85f, 0.08f, 0.1f);
		Fit("Region", 0.3f, 0.85f, 0.4f, 0.1f);
		// The map is handed over so LevelSelection can slide it between pages.
		Add<LevelSelection>("LevelSelection").LevelBg = map;
		Add<NativeAlertExample>("NativeAlertExample");
	}

	// The gun boxes sit where SelectGun's highlight goes; the popup holds closeButton.
	static void GunScreen()
	{
		MainCamera(0, 0, 5);
		Tex("blackbg", 0, 0);
		Tex("bg", 0.05f, 0.08f);
		Tex("title", 0.31f, 0.84f);
		Tex("unlockallguns", 0.72f, 0.03f);
		Tex("back", 0.8f, 0.86f);
		Tex("hover", 0, 0);
		Tex("Buybtn", 0.385f, 0.07f);
		Tex("notmoney", 0.35f, 0.5f);
		Fit("Lockimg1", 0.3f, 0.3f, 0.05f, 0.08f);
		Obj("Guns");
		SelectGun screen = Add<SelectGun>("SelectGun");
		screen.gunBox = new GUITexture[5];
		screen.gunDetails = new GUITexture[5];
		screen.gunsPng = new GUITexture[5];
		screen.gunCostText = new GUIText[5];
		// These fill the cost labels, for example "$ 1500" for the second gun.
		int[] cost = { 0, 1500, 10000, 15000, 20000 };
		for (int i = 0; i < 5; i++)
		{
			// Boxes step down by 0.16, from y 0.7225 to 0.5625, 0.4025, 0.2425 and 0.0825.
			screen.gunBox[i] = Tex("box" + (i + 1), 0.0917f, 0.7225f - 0.16f * i);
			screen.gunDetails[i] = Tex("details" + (i + 1), 0.72f, 0.3f);
			screen.gunsPng[i] = Tex("gunPng" + (i + 1), 0.72f, 0.55f);
			screen.gunCostText[i] = Text("cost" + (i + 1), 0.45f, 0.2f, "$ " + cost[i]);
			Text("gunName" + (i + 1), 0.45f, 0.8f, "Gun " + (i + 1));
			Tex("gn" + (i + 1), 0.45f, 0.7f, 200, 60);
			Fit("Gun" + (i + 1), 0.3f, 0.3f, 0.2f, 0.1f);
		}
		GameObject view = Obj("GunView");
		screen.gunModel1 = Obj("gunModel1", view);
		screen.gunModel2 = Obj("gunModel2", view);
		screen.gunModel3 = Obj("gunModel3", view);
		screen.gunModel4 = Obj("gunModel4", view);
		screen.gunModel5 = Obj("gunModel5", view);
		screen.GUNTEXT = Obj("GUNTEXT");
		// This stays null unless a coineffect.prefab file exists under Resources beside the
		// program.
		screen.coineffect = Resources.Load("coineffect") as GameObject;
		screen.guiStyle = new GUIStyle();
		// The popup's inset is 768 by 432 pixels and its origin sits at 256, 144 on screen.
		GUITexture popup = Tex("TargetPopup", 0.2f, 0.2f, 768, 432);
		popup.gameObject.AddComponent<SetTarget>();
		// As a child of the popup, closeButton follows the popup's activeInHierarchy, so hiding
		// the popup hides it too.
		Fit("closeButton", 0.75f, 0.7f, 0.05f, 0.08f, popup.gameObject);
		Add<NativeAlertExample>("NativeAlertExample");
	}

	static void Store()
	{
		JStore store = Add<JStore>("JStore");
		store.btn1 = Tex("btn1", 0.11f, 0.15f, 200, 80);
		store.btn2 = Tex("btn2", 0.42f, 0.15f, 200, 80);
		store.btn3 = Tex("btn3", 0.71f, 0.15f, 200, 80);
	}

	// Every level scene has the same objects; levelScript picks the level from LevelSelection.
	static void Level()
	{
		Text("HelpText", 0.1f, 0.6f);
		Text("HeadShotTxt", 0.8f, 0.9f);
		foreach (string name in new[] { "cameraLc", "PlayerN", "MobileControlls", "healthBar", "GunView" }) Obj(name);
		Tex("l1", 0.22f, 0.45f);
		Tex("helpPopup", 0, 0);
		// With the unnumbered helpPopup this gives ten objects, helpPopup and helpPopup2 through
		// helpPopup10.
		for (int i = 2; i <= 10; i++) Tex("helpPopup" + i, 0, 0);
		// At y −1 this texture sits below the screen, so a tap cannot reach it.
		Tex("HelpPopUp", 0, -1, 600, 300);
		GameObject intro = Obj("introPanel");
		Tex("acceptBtn", 0, 0, 0, 0, intro);
		levelScript level = Add<levelScript>("LevelScript");
		// The timer shares LevelScript's object and writes to timerTxt.
		level.gameObject.AddComponent<timerClass>()._txt = Text("timerTxt", 0.45f, 0.95f);
		level.introPanel = intro;
		level.youFailed = Tex("youFailed", 0.22f, 0.45f);
		level.notes = new GUITexture[11];
		// The notes run from note0 to note10, eleven entries matching the array.
		for (int i = 0; i < 11; i++) level.notes[i] = Tex("note" + i, 0.2f, 0.3f, 768, 300);
		level.introHelp = new GUITexture[10];
		// The intro pages are children of introPanel, so they follow its activity.
		for (int i = 0; i < 10; i++) level.introHelp[i] = Tex("intro" + (i + 1), 0.1f, 0.1f, 1024, 576, intro);
	}

	static void Distance()
	{
		Obj("aa");
		// bb sits at (3, 4, 0), five units from the origin.
		Obj("bb").transform.position = new Vector3(3, 4, 0);
		Text("distanceTxt", 0.05f, 0.9f);
		Add<test>("test");
	}
}
