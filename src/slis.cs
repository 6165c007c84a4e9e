/*
 * Shows how much of the current level's task is cleared as a percentage and ends the level when
 * nothing remains. Start picks the level total b from the LevelNumber preference, and the trigger
 * callbacks keep a count a of overlapping block and watercube objects. Once counting is true,
 * Update divides the remaining amount by b and writes the result to valus. Depending on the level,
 * the remaining amount is a or a static counter on planon, leafcut or thirdpe, and reaching zero
 * calls GamePoint.game.EndCanWin once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class slis : MonoBehaviour {

public Text valus;
	/// <summary>
	/// Number of block or watercube colliders now inside this trigger; it moves only in whole
	/// steps, so the exact comparison with zero in Update holds.
	/// </summary>
	public float a;
	/// <summary>
	/// Level total used as the divisor in Update; Start sets it for levels 1 to 24, and any other
	/// level keeps the Inspector value.
	/// </summary>
	public float b;
	/// <summary>
	/// Latch so EndCanWin is called only once; Start resets it to false.
	/// </summary>
	public bool win;
public GameObject trah;
/// <summary>
/// Shared by every instance and never set in this class; Update does nothing until other code sets
/// it to true.
/// </summary>
public static bool counting;
/// <summary>
/// Levels 13 to 24 repeat the totals of levels 1 to 12 in the same order, so both level 3 and level
/// 15 get 5.
/// </summary>
void Start () {
		win = false;
		if(PlayerPrefs.GetInt("LevelNumber")==1){
		 b =  10f;

		}
		if(PlayerPrefs.GetInt("LevelNumber")==2){
		 b =  12f;

		}
		if(PlayerPrefs.GetInt("LevelNumber")==3){
		 b =  5f;

		}
		if(PlayerPrefs.GetInt("LevelNumber")==4){
		 b = 10f;
		}
		if(PlayerPrefs.GetInt("LevelNumber")==5){
		 b = 10f;
		}
		if(PlayerPrefs.GetInt("LevelNumber")==6){
		 b = 5f;
		}
		if(PlayerPrefs.GetInt("LevelNumber")==7){
		 b = 20f;
		}
		if(PlayerPrefs.GetInt("LevelNumber")==8){
		 b = 18f;

		}
		if(PlayerPrefs.GetInt("LevelNumber")==9){
		 b = 8f;

		}
		if(PlayerPrefs.GetInt("LevelNumber")==10){
		 b = 20f;

		}
		if(PlayerPrefs.GetInt("LevelNumber")==11){
		 b = 20f;
		}
		if(PlayerPrefs.GetInt("LevelNumber")==12){
		 b = 10f;
		}
		if(PlayerPrefs.GetInt("LevelNumber")==13){
		 b = 10f;

		}
		if(PlayerPrefs.GetInt("LevelNumber")==14){
		 b = 12f;

		}
		if(PlayerPrefs.GetInt("LevelNumber")==15){
		 b = 5f;

		}
		if(PlayerPrefs.GetInt("LevelNumber")==16){
		 b = 10f;
		}
		if(PlayerPrefs.GetInt("LevelNumber")==17){
		 b = 10f;
		}
		if(PlayerPrefs.GetInt("LevelNumber")==18){
		 b = 5f;
		}
		if(PlayerPrefs.GetInt("LevelNumber")==19){
		 b = 20f;
		}
		if(PlayerPrefs.GetInt("LevelNumber")==20){
		 b = 18f;

		}
		if(PlayerPrefs.GetInt("LevelNumber")==21){
		 b = 8f;

		}
		if(PlayerPrefs.GetInt("LevelNumber")==22){
		 b = 20f;

		}
		if(PlayerPrefs.GetInt("LevelNumber")==23){
		 b = 20f;
		}
		if(PlayerPrefs.GetInt("LevelNumber")==24){
		 b = 10f;
		}
}

	/// <summary>
	/// A GameObject has only one tag, so each entering object adds at most one to a.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "block")
		{a++;}

		if(other.gameObject.tag == "watercube")
		{a++;}
	}
	/// <summary>
	/// Mirrors OnTriggerEnter, so a returns to zero once every counted object has left.
	/// </summary>
	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.tag == "block")
		{a--;}

		if(other.gameObject.tag == "watercube")
		{a--;}
	}

	/// <summary>
	/// Each branch shows 100 minus remaining/b*100, the share already cleared; if the remaining
	/// count is already zero when counting turns true, EndCanWin fires in that first frame.
	/// </summary>
	void Update () {
		if(counting==true){

			if(PlayerPrefs.GetInt("LevelNumber")==1){
				// Level 1, b = 10: with a = 3 the label reads 70; this value is not rounded, so
				// fractions can show.
				valus.text = (-(a/b*100f-100f)).ToString();

			if(win == false && a == 0)
				{
					GamePoint.game.EndCanWin();
					win = true;
				}

			}
			if(PlayerPrefs.GetInt("LevelNumber")==2){
				// Level 2, b = 12: five markers left gives 100 - 41.67 = 58.33, which Mathf.Round
				// turns into 58.
				valus.text = Mathf.Round(-(planon.markersLeft/b*100-100)).ToString();

			if(win == false && planon.markersLeft == 0)
				{
					GamePoint.game.EndCanWin();
					win = true;
				}

			}
			if(PlayerPrefs.GetInt("LevelNumber")==3){
				// Level 3, b = 5: two leaves left shows 60; unlike levels 9 and 21, this branch is
				// not rounded.
				valus.text = (-(leafcut.leavesLeft/b*100f-100f)).ToString();

			if(win == false && leafcut.leavesLeft == 0)
				{
					GamePoint.game.EndCanWin();
					win = true;
				}

			}

			// Levels 4, 5, 7, 10, 11, 13, 16, 17, 19, 22 and 23 use the same trigger count a as
			// level 1; only b differs.
			if(PlayerPrefs.GetInt("LevelNumber")==4){
				valus.text = (-(a/b*100f-100f)).ToString();

			if(win == false && a == 0)
				{
					GamePoint.game.EndCanWin();
					win = true;
				}

			}

			if(PlayerPrefs.GetInt("LevelNumber")==5){
				valus.text = (-(a/b*100f-100f)).ToString();

			if(win == false && a == 0)
				{
					GamePoint.game.EndCanWin();
					win = true;
				}

			}
			if(PlayerPrefs.GetInt("LevelNumber")==6){
				// Level 6, b = 5: one plant left shows 80.
				valus.text = (-(thirdpe.plantsLeft/b*100f-100f)).ToString();

			if(win == false && thirdpe.plantsLeft == 0)
				{
					GamePoint.game.EndCanWin();
					win = true;
				}

			}
			if(PlayerPrefs.GetInt("LevelNumber")==7){
				valus.text = (-(a/b*100f-100f)).ToString();

			if(win == false && a == 0)
				{
					GamePoint.game.EndCanWin();
					win = true;
				}

			}
			if(PlayerPrefs.GetInt("LevelNumber")==8){
				valus.text = Mathf.Round(-(planon.markersLeft/b*100-100)).ToString();
				if(win == false && planon.markersLeft == 0)
				{
					GamePoint.game.EndCanWin();
					win = true;
				}

			}
			if(PlayerPrefs.GetInt("LevelNumber")==9){
				// Level 9, b = 8: three leaves left gives 62.5, and Mathf.Round returns the even
				// neighbour, so the label reads 62.
				valus.text = Mathf.Round(-(leafcut.leavesLeft/b*100-100)).ToString();

			if(win == false && leafcut.leavesLeft == 0)
				{
					GamePoint.game.EndCanWin();
					win = true;
				}

			}
			if(PlayerPrefs.GetInt("LevelNumber")==10){
				valus.text = (-(a/b*100f-100f)).ToString();

			if(win == false && a == 0)
				{
					GamePoint.game.EndCanWin();
					win = true;
				}

			}
			if(PlayerPrefs.GetInt("LevelNumber")==11){
				valus.text = (-(a/b*100f-100f)).ToString();

			if(win == false && a == 0)
				{
					GamePoint.game.EndCanWin();
					win = true;
				}

			}
			if(PlayerPrefs.GetInt("LevelNumber")==12){
				valus.text = (-(thirdpe.plantsLeft/b*100f-100f)).ToString();
				if(win == false && thirdpe.plantsLeft == 0)
				{
					GamePoint.game.EndCanWin();
					win = true;
				}

			}
			if(PlayerPrefs.GetInt("LevelNumber")==13){
				valus.text = (-(a/b*100f-100f)).ToString();

			if(win == false && a == 0)
				{
					GamePoint.game.EndCanWin();
					win = true;
				}

			}
			if(PlayerPrefs.GetInt("LevelNumber")==14){
				valus.text = Mathf.Round(-(planon.markersLeft/b*100-100)).ToString();

			if(win == false && planon.markersLeft == 0)
				{
					GamePoint.game.EndCanWin();
					win = true;
				}

			}
			if(PlayerPrefs.GetInt("LevelNumber")==15){
				valus.text = (-(leafcut.leavesLeft/b*100f-100f)).ToString();

			if(win == false && leafcut.leavesLeft == 0)
				{
					GamePoint.game.EndCanWin();
					win = true;
				}

			}
			if(PlayerPrefs.GetInt("LevelNumber")==16){
				valus.text = (-(a/b*100f-100f)).ToString();

			if(win == false && a == 0)
				{
					GamePoint.game.EndCanWin();
					win = true;
				}

			}

			if(PlayerPrefs.GetInt("LevelNumber")==17){
				valus.text = (-(a/b*100f-100f)).ToString();

			if(win == false && a == 0)
				{
					GamePoint.game.EndCanWin();
					win = true;
				}

			}
			if(PlayerPrefs.GetInt("LevelNumber")==18){
				valus.text = (-(thirdpe.plantsLeft/b*100f-100f)).ToString();

			if(win == false && thirdpe.plantsLeft == 0)
				{
					GamePoint.game.EndCanWin();
					win = true;
				}

			}
			if(PlayerPrefs.GetInt("LevelNumber")==19){
				valus.text = (-(a/b*100f-100f)).ToString();

			if(win == false && a == 0)
				{
					GamePoint.game.EndCanWin();
					win = true;
				}

			}
			if(PlayerPrefs.GetInt("LevelNumber")==20){
				valus.text = Mathf.Round(-(planon.markersLeft/b*100-100)).ToString();

			if(win == false && planon.markersLeft == 0)
				{
					GamePoint.game.EndCanWin();
					win = true;
				}

			}
			if(PlayerPrefs.GetInt("LevelNumber")==21){
				valus.text = Mathf.Round(-(leafcut.leavesLeft/b*100-100)).ToString();

			if(win == false && leafcut.leavesLeft == 0)
				{
					GamePoint.game.EndCanWin();
					win = true;
				}

			}
			if(PlayerPrefs.GetInt("LevelNumber")==22){
				valus.text = (-(a/b*100f-100f)).ToString();

			if(win == false && a == 0)
				{
					GamePoint.game.EndCanWin();
					win = true;
				}

			}
			if(PlayerPrefs.GetInt("LevelNumber")==23){
				valus.text = (-(a/b*100f-100f)).ToString();

			if(win == false && a == 0)
				{
					GamePoint.game.EndCanWin();
					win = true;
				}

			}
			if(PlayerPrefs.GetInt("LevelNumber")==24){
				// Level 24, b = 10: the same plant formula as levels 6, 12 and 18.
				valus.text = (-(thirdpe.plantsLeft/b*100f-100f)).ToString();
			if(win == false && thirdpe.plantsLeft == 0)
				{
					GamePoint.game.EndCanWin();
					win = true;
				}

			}
				}
}
}
