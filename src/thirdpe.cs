using UnityEngine;

/// <summary>
/// Third-person work vehicle. plantsLeft counts the plant jobs still to do on levels 6, 12, 18 and
/// 24; slis reads it there.
/// </summary>
public class thirdpe : MonoBehaviour {
	public static thirdpe instance;
	public static int plantsLeft;
	void Awake () {
		instance = this;
	}
	void Start () {
		if (PlayerPrefs.GetInt("LevelNumber") == 6)
		{
			plantsLeft = 5;
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 12)
		{
			plantsLeft = 10;
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 18)
		{
			plantsLeft = 5;
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 24)
		{
			plantsLeft = 10;
		}
	}
	// A plant was pulled.
	public void org () {
		plantsLeft--;
	}
	// A plant was cut.
	public void org1 () {
		plantsLeft--;
	}
}
