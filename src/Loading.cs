using UnityEngine;

/// <summary>
/// Loading scene: loads the level that the map or the gun screen put in levelName.
/// </summary>
public class Loading : MonoBehaviour {

	public static string levelName;

	void Start () {
		Application.LoadLevel(levelName);
	}
}
