/*
 * When any collider enters this object's trigger, activates one entry of levelnew chosen by the
 * saved LevelNumber preference, with level N mapping to index N-1.
 */
using UnityEngine;

public class lvlrestri : MonoBehaviour {
	/// <summary>
	/// One object per level, filled in the Inspector; index 0 belongs to level 1, so level 20 needs
	/// at least 20 entries.
	/// </summary>
	public GameObject[] levelnew;
	// Use this for initialization
	void Start () {
		
	}
	
	/// <summary>
	/// No tag check is made, so any collider fires this. For example, LevelNumber 7 fails the first
	/// six tests and activates levelnew[6].
	/// </summary>
	void OnTriggerEnter(Collider collider)
	{
		if (PlayerPrefs.GetInt("LevelNumber") == 1)
		{
			levelnew[0].SetActive (true);
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 2)
		{
			levelnew[1].SetActive (true);
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 3)
		{
			levelnew[2].SetActive (true);
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 4)
		{
			levelnew[3].SetActive (true);
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 5)
		{
			levelnew[4].SetActive (true);
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 6)
		{
			levelnew[5].SetActive (true);
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 7)
		{
			levelnew[6].SetActive (true);
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 8)
		{
			levelnew[7].SetActive (true);
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 9)
		{
			levelnew[8].SetActive (true);
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 10)
		{
			levelnew[9].SetActive (true);
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 11)
		{
			levelnew[10].SetActive (true);
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 12)
		{
			levelnew[11].SetActive (true);
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 13)
		{
			levelnew[12].SetActive (true);
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 14)
		{
			levelnew[13].SetActive (true);
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 15)
		{
			levelnew[14].SetActive (true);
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 16)
		{
			levelnew[15].SetActive (true);
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 17)
		{
			levelnew[16].SetActive (true);
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 18)
		{
			levelnew[17].SetActive (true);
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 19)
		{
			levelnew[18].SetActive (true);
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 20)
		{
			// A LevelNumber outside 1 to 20 matches no branch and activates nothing. This includes
			// the 0 that GetInt returns when the key was never saved.
			levelnew[19].SetActive (true);
		}


	}
	// Update is called once per frame
	void Update () {
		
	}
}
