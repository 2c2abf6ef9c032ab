/// <summary>
/// Identifiers of the game in the store.
/// </summary>
public class AdIDs {
	public const string GamePackageName = "com.example.sniperapp";
}
