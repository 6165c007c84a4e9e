/*
 * On Awake, reads the saved "LevelNumber" from PlayerPrefs and toggles the pick and drop objects
 * to match it. Odd levels 1 to 19 activate pick and hide drop, and even levels 2 to 20 do the
 * reverse. Any other value matches no branch, so both objects keep the active state they were
 * given in the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class box : MonoBehaviour
{
    /// <summary>
    /// Active on odd-numbered levels from 1 to 19.
    /// </summary>
    public GameObject pick;
    /// <summary>
    /// Active on even-numbered levels from 2 to 20.
    /// </summary>
    public GameObject drop;

    /// <summary>
    /// Runs in Awake so the objects are set before the first frame is drawn. Each branch reads
    /// PlayerPrefs again, but the value is the same throughout; for example, level 7 falls through
    /// to the seventh branch, turning pick on and drop off.
    /// </summary>
    void Awake()
    {
        print("LevelNumber " + PlayerPrefs.GetInt("LevelNumber"));
        // GetInt returns 0 when the key has never been saved, and 0 matches none of the branches.
        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {
            pick.SetActive(true);
            drop.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 2)
        {
            pick.SetActive(false);
            drop.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 3)
        {
            pick.SetActive(true);
            drop.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 4)
        {
            pick.SetActive(false);
            drop.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 5)
        {
            pick.SetActive(true);
            drop.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 6)
        {
            pick.SetActive(false);
            drop.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 7)
        {
            pick.SetActive(true);
            drop.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 8)
        {
            pick.SetActive(false);
            drop.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 9)
        {
            pick.SetActive(true);
            drop.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 10)
        {
            pick.SetActive(false);
            drop.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 11)
        {
            pick.SetActive(true);
            drop.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 12)
        {
            pick.SetActive(false);
            drop.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 13)
        {
            pick.SetActive(true);
            drop.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 14)
        {
            pick.SetActive(false);
            drop.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 15)
        {
            pick.SetActive(true);
            drop.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 16)
        {
            pick.SetActive(false);
            drop.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 17)
        {
            pick.SetActive(true);
            drop.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 18)
        {
            pick.SetActive(false);
            drop.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 19)
        {
            pick.SetActive(true);
            drop.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 20)
        {
            pick.SetActive(false);
            drop.SetActive(true);
        }
    }

    /// <summary>
    /// Empty; all setup happens once in Awake.
    /// </summary>
    void Update()
    {

    }
}
