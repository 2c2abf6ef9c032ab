/// <summary>
/// The in-app products. The store buttons use indices 1 to 3, the gun screen 1 and the unlock
/// prompts 1 (guns) and 3 (levels).
/// </summary>
public class DaldaLorInApps {

	public static DaldaLorInApps Instance = new DaldaLorInApps();

	public string[] allSkus = new string[] {
		"com.example.sniperapp.noads",
		"com.example.sniperapp.unlockguns",
		"com.example.sniperapp.unlockgunslevels",
		"com.example.sniperapp.unlocklevels"
	};
}
