/*
 * Runs a level-select menu whose state lives in PlayerPrefs. On start it unlocks level buttons up
 * to the highest level reached. Each frame it shows the car name for the stored BusNumber. Each
 * LevelN button handler stores the chosen level and track, then fills the instruction panel with
 * that level's mode, goal, racer count, map and description. race then loads the Game scene with
 * whatever LevelNumber and TrackNumber were last stored, and back only hides the panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelSetting : MonoBehaviour
{
	private int LevelNumber;
	private int lockNumb;
	private int levelNumberDesert;
	private int lockNumbDesert;
	/// <summary>
	/// Parallel arrays indexed by level minus one: btn holds the level buttons and loc the lock
	/// overlays that are hidden once a level unlocks.
	/// </summary>
	public GameObject[] btn;
	public GameObject[] loc;
	public AudioSource button;
	public AudioSource RaceButton;
	public Canvas loading;
	public GameObject instr;
	public Image mode;
	public Sprite clasmode;
	public Sprite knockmode;
	public Sprite timemode;
	public Sprite onemode;
	public Image lap;
	public Sprite laps;
	public Sprite knocks;
	public Sprite time;
	public Text lapknocktime;
	public Text racernum;
	public Text carname;
	public Image maps;
	public Sprite map1;
	public Sprite map2;
	public Sprite map3;
	public Text Descr;

	void Start()
	{
		// lockNumb only rises here, taking LevelNumber when that is larger, so replaying an
		// earlier level never relocks later ones.
		if (PlayerPrefs.GetInt("lockNumb") < PlayerPrefs.GetInt("LevelNumber"))
		{
			PlayerPrefs.SetInt("lockNumb", PlayerPrefs.GetInt("LevelNumber"));
		}
		print("lock level " + PlayerPrefs.GetInt("LevelNumber"));
		print("lock " + PlayerPrefs.GetInt("lockNumb"));
		// Unlocks indexes 0 to lockNumb minus 2. For example, lockNumb 4 enables btn[0] to btn[2]
		// and hides loc[0] to loc[2], while a lockNumb of 0 or 1 unlocks nothing.
		for (var i = 0; i < PlayerPrefs.GetInt("lockNumb") - 1; i++)
		{
			btn[i].GetComponent<Button>().interactable = true;
			loc[i].SetActive(false);
		}
		// Clears the winning flag every time this menu starts.
		PlayerPrefs.SetInt("winning", 0);
	}

	void Update()
	{
		// BusNumber is re-read every frame, so the label follows changes made elsewhere. Values
		// outside 0 to 4 leave the previous text in place.
		if (PlayerPrefs.GetInt("BusNumber") == 0)
		{
			carname.text = "Mercedes";
		}
		else if (PlayerPrefs.GetInt("BusNumber") == 1)
		{
			carname.text = "Shubert";
		}
		else if (PlayerPrefs.GetInt("BusNumber") == 2)
		{
			carname.text = "Jafeerson";
		}
		else if (PlayerPrefs.GetInt("BusNumber") == 3)
		{
			carname.text = "Lassiter";
		}
		else if (PlayerPrefs.GetInt("BusNumber") == 4)
		{
			carname.text = "SmithCoupe";
		}
	}

	/// <summary>
	/// Level1 to Level12 follow one pattern. LevelNumber runs 1 to 12, while TrackNumber cycles 1,
	/// 2, 3 with map1 to map3 in step. Each block of three levels shares a mode: 1-3 classic, 4-6
	/// elimination, 7-9 time, 10-12 one versus one.
	/// </summary>
	public void Level1()
	{
		// The click plays only when SoundOnOff is 0, which is also what GetInt returns for a key
		// that was never set.
		if (PlayerPrefs.GetInt("SoundOnOff") == 0)
		{
			button.Play();
		}
		PlayerPrefs.SetInt("LevelNumber", 1);
		PlayerPrefs.SetInt("TrackNumber", 1);
		// Opens the instruction panel; the fields set below fill it, and back closes it again.
		instr.SetActive(true);
		mode.sprite = clasmode;
		lap.sprite = laps;
		// The meaning of lapknocktime follows the icon in lap: a lap count here, a knock count of
		// 5 in Level4 to Level6, and a time text in Level7 to Level9.
		lapknocktime.text = "1";
		racernum.text = "6";
		maps.sprite = map1;
		Descr.text = "Classic is the usual race mode, where the player races against a number of other racers try to cross the finish line first and the number of racers are always 6.";
	}
	public void Level2()
	{
		if (PlayerPrefs.GetInt("SoundOnOff") == 0)
		{
			button.Play();
		}
		PlayerPrefs.SetInt("LevelNumber", 2);
		PlayerPrefs.SetInt("TrackNumber", 2);
		instr.SetActive(true);
		mode.sprite = clasmode;
		lap.sprite = laps;
		lapknocktime.text = "1";
		racernum.text = "6";		
		maps.sprite = map2;
		Descr.text = "Classic is the usual race mode, where the player races against a number of other racers try to cross the finish line first and the number of racers are always 6.";
	}
	public void Level3()
	{
		if (PlayerPrefs.GetInt("SoundOnOff") == 0)
		{
			button.Play();
		}
		PlayerPrefs.SetInt("LevelNumber", 3);
		PlayerPrefs.SetInt("TrackNumber", 3);
		instr.SetActive(true);
		mode.sprite = clasmode;
		lap.sprite = laps;
		lapknocktime.text = "1";
		racernum.text = "6";
		maps.sprite = map3;
		Descr.text = "Classic is the usual race mode, where the player races against a number of other racers try to cross the finish line first and the number of racers are always 6.";
	}

	public void Level4()
	{
		if (PlayerPrefs.GetInt("SoundOnOff") == 0)
		{
			button.Play();
		}
		PlayerPrefs.SetInt("LevelNumber", 4);
		PlayerPrefs.SetInt("TrackNumber", 1);
		instr.SetActive(true);
		// Elimination levels swap both the mode badge and the goal icon, so the 5 below reads as a
		// knock target rather than laps.
		mode.sprite = knockmode;
		lap.sprite = knocks;
		lapknocktime.text = "5";
		racernum.text = "6";		
		maps.sprite = map1;
		Descr.text = "In Elimination mode, the player faces off against other racer. The targets are other cars that are traveling the track. The event ends when the Player runs out or the maximum number of Checkpoints has been achieved.";
	}
	public void Level5()
	{
		if (PlayerPrefs.GetInt("SoundOnOff") == 0)
		{
			button.Play();
		}
		PlayerPrefs.SetInt("LevelNumber", 5);
		PlayerPrefs.SetInt("TrackNumber", 2);
		instr.SetActive(true);
		mode.sprite = knockmode;
		lap.sprite = knocks;
		lapknocktime.text = "5";
		racernum.text = "6";
		maps.sprite = map2;
		Descr.text = "In Elimination mode, the player faces off against other racer. The targets are other cars that are traveling the track. The event ends when the Player runs out or the maximum number of Checkpoints has been achieved.";
	}
	public void Level6()
	{
		if (PlayerPrefs.GetInt("SoundOnOff") == 0)
		{
			button.Play();
		}
		PlayerPrefs.SetInt("LevelNumber", 6);
		PlayerPrefs.SetInt("TrackNumber", 3);
		instr.SetActive(true);
		mode.sprite = knockmode;
		lap.sprite = knocks;
		lapknocktime.text = "5";
		racernum.text = "6";
		maps.sprite = map3;
		Descr.text = "In Elimination mode, the player faces off against other racer. The targets are other cars that are traveling the track. The event ends when the Player runs out or the maximum number of Checkpoints has been achieved.";
	}

	public void Level7()
	{
		if (PlayerPrefs.GetInt("SoundOnOff") == 0)
		{
			button.Play();
		}
		PlayerPrefs.SetInt("LevelNumber", 7);
		PlayerPrefs.SetInt("TrackNumber", 1);
		instr.SetActive(true);
		// Time levels show a clock-style goal text instead of a count.
		mode.sprite = timemode;
		lap.sprite = time;
		lapknocktime.text = "01:30";
		racernum.text = "6";
		maps.sprite = map1;
		Descr.text = "In Time Trail mode, Track is on for 100 Seconds, where the player races against a number of other racers. Try to cross the finish line first.";
	}
	public void Level8()
	{
		if (PlayerPrefs.GetInt("SoundOnOff") == 0)
		{
			button.Play();
		}
		PlayerPrefs.SetInt("LevelNumber", 8);
		PlayerPrefs.SetInt("TrackNumber", 2);
		instr.SetActive(true);
		mode.sprite = timemode;
		lap.sprite = time;
		lapknocktime.text = "01:30";
		racernum.text = "6";
		maps.sprite = map2;
		Descr.text = "In Time Trail mode, Track is on for 100 Seconds, where the player races against a number of other racers. Try to cross the finish line first.";
	}
	public void Level9()
	{
		if (PlayerPrefs.GetInt("SoundOnOff") == 0)
		{
			button.Play();
		}
		PlayerPrefs.SetInt("LevelNumber", 9);
		PlayerPrefs.SetInt("TrackNumber", 3);
		instr.SetActive(true);
		mode.sprite = timemode;
		lap.sprite = time;
		lapknocktime.text = "01:30";
		racernum.text = "6";
		maps.sprite = map3;
		Descr.text = "In Time Trail mode, Track is on for 100 Seconds, where the player races against a number of other racers. Try to cross the finish line first.";
	}

	public void Level10()
	{
		if (PlayerPrefs.GetInt("SoundOnOff") == 0)
		{
			button.Play();
		}
		PlayerPrefs.SetInt("LevelNumber", 10);
		PlayerPrefs.SetInt("TrackNumber", 1);
		instr.SetActive(true);
		// One-versus-one levels reuse the lap icon and the lap count of 1 from the classic levels.
		mode.sprite = onemode;
		lap.sprite = laps;
		lapknocktime.text = "1";
		racernum.text = "6";
		maps.sprite = map1;
		Descr.text = "One Versus One is exactly the same as Classic, except that the player faces off against just one racer using a different car. Try to cross the finish line first.";
	}
	public void Level11()
	{
		if (PlayerPrefs.GetInt("SoundOnOff") == 0)
		{
			button.Play();
		}
		PlayerPrefs.SetInt("LevelNumber", 11);
		PlayerPrefs.SetInt("TrackNumber", 2);
		instr.SetActive(true);
		mode.sprite = onemode;
		lap.sprite = laps;
		lapknocktime.text = "1";
		racernum.text = "6";
		maps.sprite = map2;
		Descr.text = "One Versus One is exactly the same as Classic, except that the player faces off against just one racer using a different car. Try to cross the finish line first.";
	}
	public void Level12()
	{
		if (PlayerPrefs.GetInt("SoundOnOff") == 0)
		{
			button.Play();
		}
		PlayerPrefs.SetInt("LevelNumber", 12);
		PlayerPrefs.SetInt("TrackNumber", 3);
		instr.SetActive(true);
		mode.sprite = onemode;
		lap.sprite = laps;
		lapknocktime.text = "1";
		racernum.text = "6";
		maps.sprite = map3;
		Descr.text = "One Versus One is exactly the same as Classic, except that the player faces off against just one racer using a different car. Try to cross the finish line first.";
	}

	/// <summary>
	/// Uses RaceButton rather than button for its click sound, and enables the loading canvas
	/// before the Game scene load begins. The level chosen earlier reaches that scene through the
	/// LevelNumber and TrackNumber keys.
	/// </summary>
	public void race()
	{
		if (PlayerPrefs.GetInt("SoundOnOff") == 0)
		{
			RaceButton.Play();
		}
		loading.enabled = true;
		Application.LoadLevel("Game");
	}

	/// <summary>
	/// Hides the instruction panel without touching the stored level, so the last choice stays in
	/// PlayerPrefs.
	/// </summary>
	public void back()
	{
		if(PlayerPrefs.GetInt("SoundOnOff") == 0)
		{
			button.Play();
		}
		instr.SetActive(false);
	}

}
