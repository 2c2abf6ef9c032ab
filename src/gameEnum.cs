/// <summary>
/// PlayerPrefs key names shared by the menu, the level map, the gun screen and the store.
/// </summary>
public class gameEnum {
	public const string GunNumber1 = "GunNumber1";
	public const string GunNumber2 = "GunNumber2";
	public const string GunNumber3 = "GunNumber3";
	public const string GunNumber4 = "GunNumber4";
	public const string GunNumber5 = "GunNumber5";
	public const string LevelsUnlocked = "LevelsUnlocked";
}
