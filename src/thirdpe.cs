using UnityEngine;

/// <summary>
/// Third-person work vehicle. lvl6 counts the plant jobs still to do on levels 6, 12, 18 and 24;
/// slis reads it there.
/// </summary>
public class thirdpe : MonoBehaviour {
	public static thirdpe th;
	public static int lvl6;
	void Awake () {
		th = this;
	}
	void Start () {
		if (PlayerPrefs.GetInt("LevelNumber") == 6)
		{
			lvl6 = 5;
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 12)
		{
			lvl6 = 10;
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 18)
		{
			lvl6 = 5;
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 24)
		{
			lvl6 = 10;
		}
	}
	// A plant was pulled.
	public void org () {
		lvl6--;
	}
	// A plant was cut.
	public void org1 () {
		lvl6--;
	}
}
