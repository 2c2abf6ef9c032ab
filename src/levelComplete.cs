using UnityEngine;

/// <summary>
/// Score of the level being played, kept in static fields so the result scene can read it.
/// </summary>
public class levelComplete : MonoBehaviour {
	public static int targetKilled;
	public static int timeBonusValue;
	public static int timeBonusAssigned;
	public static int headShot;
	public static int headShotAssigned;
	public static int timeBonusScore;
	public static int targetKilledScore;
	public static int headShotScore;
}
