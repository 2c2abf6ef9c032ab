using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics (PlayerPrefs, UnlockGuns, the alert counters), so the
// tests run one at a time and each starts from the state it sets.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	public GameTests()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		SelectGun.UnlockGuns = new bool[] { true, false, false, false, false };
		NativeAlertExample.gunsshowtimes = NativeAlertExample.levelshowtimes = 0;
		NativeAlertExample.shownAlert = string.Empty;
		LevelSelection.clickedLevel = 2;
		GoogleIAB.requests.Clear();
	}

	static string Printed(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try { action(); }
		finally { Console.SetOut(console); }
		return output.ToString();
	}

	/// <summary>Runs host commands as a player types them and gives what the game printed.</summary>
	static string Play(params string[] commands)
	{
		return Printed(() => { foreach (string command in commands) Program.Command(command); });
	}

	static GameObject Obj(string name) { return Engine.objects.Find(g => g.name == name); }

	static void Press(string name) { Engine.Touch(Obj(name).guiTexture.GetScreenRect().center, true); }

	static string Timer() { return Obj("timerTxt").guiText.text; }

	[Fact]
	public void MenuSlidesInTheButtonsAndPlayFadesIntoTheLevelMap()
	{
		Assert.Contains("playBtn is on the screen", Play("load menu", "tap playBtn"));
		Assert.Equal("menu", Engine.scene);
		Assert.Contains("market://search?q=pub:The Game Company", Play("wait 3", "tap mgBtn"));
		Press("playBtn");
		Engine.Touch(Obj("playBtn").guiTexture.GetScreenRect().center, false);
		Play("wait 0.25");
		Assert.Equal("menu", Engine.scene);
		Assert.InRange(Obj("BgFadeObj").guiTexture.color.a, 0.3f, 0.7f);
		Play("wait 0.3");
		Assert.Equal("levelSelection", Engine.scene);
	}

	[Fact]
	public void MenuWritesFirstRunDefaultsOnceAndRestoresBoughtGuns()
	{
		Play("load menu");
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.GunNumber2));
		PlayerPrefs.SetString(gameEnum.GunNumber2, "true");
		Assert.DoesNotContain("OneTimeLock", Play("load menu"));
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.GunNumber2));
		Assert.True(SelectGun.UnlockGuns[1]);
		Assert.False(SelectGun.UnlockGuns[2]);
	}

	[Fact]
	public void SettingsBackRemovesTheSoundAndFadesBackToTheMenu()
	{
		Assert.Contains("market://search", Play("load settings", "tap more"));
		Press("backBtn");
		Assert.True(GameObject.Find("BGsound") == null);
		Play("wait 0.25");
		Assert.True(Obj("BgFadeObj").guiTexture.color.a > 0.3f);
		Play("wait 0.3");
		Assert.Equal("menu", Engine.scene);
	}

	[Fact]
	public void LevelMapSlidesBetweenPagesAndEquipOpensThePickedLevel()
	{
		Play("pref LevelsUnlocked 5", "load levelSelection", "tap Next", "wait 1");
		Assert.Equal(-568, Obj("LevelBg").transform.position.x, 2);
		Assert.True(Obj("Prev").activeSelf);
		Assert.False(Obj("Next").activeSelf);
		Play("tap Prev", "wait 1", "tap Level3");
		Assert.Equal("LevelTarget", Engine.scene);
		Assert.Equal(3, LevelSelection.clickedLevel);
		string shown = Play("tap Buybtn");
		Assert.Contains("Loaded scene: Loading", shown);
		Assert.Equal("LEVEL3", Engine.scene);
		Assert.Equal(0, SelectGun.Guncount);
	}

	[Fact]
	public void LevelMapShowsOneLevelMoreThanUnlockedAndNextOnlyPastFour()
	{
		Play("pref LevelsUnlocked 4", "load levelSelection");
		Assert.True(Obj("Level5").activeSelf);
		Assert.False(Obj("Level6").activeSelf);
		Assert.False(Obj("Next").activeSelf);
		Play("tap Home", "wait 0.1");
		Assert.Equal("menu", Engine.scene, ignoreCase: true);
	}

	[Fact]
	public void GunScreenBuysAGunWithItsPrice()
	{
		Play("pref TotalMoney 12000", "load LevelTarget", "tap box2", "tap Buybtn");
		Assert.Equal(10500, PlayerPrefs.GetInt("TotalMoney"));
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.GunNumber2));
		Assert.True(SelectGun.UnlockGuns[1]);
		Assert.Equal("Enquip_BT", Obj("Buybtn").guiTexture.texture.name);
		Assert.Contains("Available Money\n         $ 10500", GUI.labels);
	}

	[Fact]
	public void GunScreenWithTooLittleMoneyOpensTheStore()
	{
		Play("pref TotalMoney 1000", "load LevelTarget", "tap box2");
		Assert.Equal("Buy_BT", Obj("Buybtn").guiTexture.texture.name);
		Play("tap Buybtn");
		Assert.Equal("store", Engine.scene);
		Assert.Equal("gunSel", menuScript.storeFrom);
		Assert.Equal(1000, PlayerPrefs.GetInt("TotalMoney"));
	}

	[Fact]
	public void GunScreenSwipesWrapBetweenTheFifthAndFirstGun()
	{
		Play("load LevelTarget", "swipe right");
		Assert.True(Obj("gunModel5").activeSelf);
		Assert.False(Obj("gunModel1").activeSelf);
		Assert.Equal("Buy_BT", Obj("Buybtn").guiTexture.texture.name);
		Play("swipe left");
		Assert.True(Obj("gunModel1").activeSelf);
		Assert.Equal("Enquip_BT", Obj("Buybtn").guiTexture.texture.name);
		Play("swipe left");
		Assert.True(Obj("gunModel2").activeSelf);
		Assert.True(Obj("gn2").guiTexture.enabled);
	}

	[Fact]
	public void MissionPopupPausesTheGunScreenUntilClosed()
	{
		Play("load LevelTarget", "wait 3");
		Assert.Equal(0, Time.timeScale);
		Assert.False(Obj("GunView").activeSelf);
		Play("tap closeButton");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Obj("GunView").activeSelf);
		Assert.False(Obj("TargetPopup").activeSelf);
	}

	[Fact]
	public void LevelBriefingWaitsForAcceptAndReachingTheTargetCompletesIt()
	{
		Play("load LEVEL2");
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("masked man", Obj("HelpText").guiText.text);
		Assert.True(Obj("intro2").guiTexture.enabled);
		Play("tap acceptBtn");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Obj("introPanel").activeSelf);
		timerClass.minuteRemaining = 0;
		timerClass.timeRemaining = 1;
		levelScript.currentTarget = levelScript.levelTarget;
		GameObject.Find("LevelScript").SendMessage("WaitForLevelComplete");
		Play("wait 1.5");
		Assert.True(Obj("note2").guiTexture.enabled);
		Play("wait 2");
		Assert.Equal("levelComplete", Engine.scene);
	}

	[Fact]
	public void LevelTenEndsInTheWinScene()
	{
		LevelSelection.clickedLevel = 10;
		Play("load LEVEL10", "tap acceptBtn");
		levelScript.currentTarget = 4;
		GameObject.Find("LevelScript").SendMessage("WaitForLevelComplete");
		Play("wait 3.5");
		Assert.Equal("gamewin", Engine.scene);
	}

	[Fact]
	public void LevelOneHelpPausesAgainUntilTheNextTap()
	{
		LevelSelection.clickedLevel = 1;
		string accepted = Play("load LEVEL1", "tap acceptBtn");
		Assert.Contains("Showing Help", accepted);
		Assert.DoesNotContain("couldn't be called", accepted);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, Obj("HelpPopUp").transform.position.y);
		Play("tap l1");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(Obj("HelpPopUp"));
		Assert.DoesNotContain("Showing Help", Play("tap acceptBtn"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void LevelTimerCountsDownAndFailsTheLevelAtZero()
	{
		Play("load LEVEL2", "tap acceptBtn");
		Assert.Equal("01:30", Timer());
		FailureCount heard = Obj("LevelScript").AddComponent<FailureCount>();
		Play("wait 91");
		Assert.Equal(1, heard.count);
		Assert.Contains("level failed can trace here", Play("wait 4"));
		Assert.Equal("levelFailed", Engine.scene);
	}

	[Fact]
	public void LevelTimerStandsWhilePausedAndWrapsSecondsIntoMinutes()
	{
		LevelSelection.clickedLevel = 4;
		Play("load LEVEL4", "wait 5");
		Assert.Equal("01:00", Timer());
		Play("tap acceptBtn", "wait 0.6");
		Assert.Equal("00:59", Timer());
		Play("wait 50");
		Assert.Equal("00:09", Timer());
		Assert.Equal("LEVEL4", Engine.scene);
	}

	[Fact]
	public void StoreButtonsAskBillingForTheirProducts()
	{
		Play("load menu", "load store", "tap btn1", "tap btn3");
		Assert.Equal(new[] { DaldaLorInApps.Instance.allSkus[1], DaldaLorInApps.Instance.allSkus[3] }, GoogleIAB.requests);
	}

	[Fact]
	public void StoreHidesUnlockButtonsOnceEverythingIsOwned()
	{
		Play("load store", "tap btn2");
		Assert.False(Obj("btn2").activeSelf);
		Assert.True(Obj("btn3").activeSelf);
		Assert.Empty(GoogleIAB.requests);
		Play("pref LevelsUnlocked 10", "load store");
		Assert.False(Obj("btn3").activeSelf);
	}

	[Fact]
	public void EveryThirdVisitAsksToUnlockAndYesAsksBilling()
	{
		Play("load LevelTarget", "load LevelTarget");
		Assert.Contains("Do you want to unlock all Guns?", Play("load LevelTarget"));
		Play("alert No", "alert cancel");
		Assert.Empty(GoogleIAB.requests);
		Play("alert Yes", "load levelSelection", "load levelSelection");
		Assert.Contains("Do you want to unlock all levels?", Play("load levelSelection"));
		Play("alert Yes");
		Assert.Equal(new[] { DaldaLorInApps.Instance.allSkus[1], DaldaLorInApps.Instance.allSkus[3] }, GoogleIAB.requests);
	}

	[Fact]
	public void PlusButtonIsCreatedHiddenAndRefreshedOnResumeOnlyWhileShown()
	{
		Play("load menu");
		string created = Printed(() => GPlus.Instance.Create());
		Assert.Contains("Gplus URL :: https://market.android.com/details?id=com.example.sniperapp", created);
		Assert.EndsWith("+1 button: hidden", created.Trim());
		Assert.DoesNotContain("refreshed", Play("pause", "resume"));
		GPlus.Instance.Show();
		Assert.Contains("+1 buttons refreshed", Play("pause", "resume"));
	}

	[Fact]
	public void DistanceReadsInFeet()
	{
		Assert.Contains("\"Distance:10 Feet\"", Play("load test", "look"));
	}
}

/// <summary>Counts the failure messages that the level timer sends to the LevelScript object.</summary>
public class FailureCount : MonoBehaviour
{
	public int count;
	void LevelFailedBeforePopup() { count++; }
}
