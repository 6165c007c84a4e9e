/*
 * When something enters this object's trigger, reveals the object for the saved level; when it
 * leaves, the trigger turns solid. Start disables the Animator. An entry enables it and activates
 * levelnew at the index one below LevelNumber. OnTriggerExit makes the first two box colliders
 * non-triggers and disables the second.
 */
using UnityEngine;
using System.Xml.Serialization;
using UnityEngine.UI;

public class loa_scr : MonoBehaviour
{
    /// <summary>
    /// Needs at least as many entries as the highest saved level, up to 20, or that index is out of
    /// range.
    /// </summary>
    public GameObject[] levelnew;

    BoxCollider collider;
    BoxCollider[] colliders;
    void Start()
    {
        gameObject.GetComponent<Animator>().enabled = false;
        collider = GetComponent<BoxCollider>();
    }

    /// <summary>
    /// Any collider counts, and inside this method the parameter hides the collider field. For
    /// example, LevelNumber 7 activates levelnew[6]. Values outside 1 to 20 activate nothing but
    /// still enable the Animator.
    /// </summary>
    void OnTriggerEnter(Collider collider)
    {
        // Nothing here turns the Animator off again, so later entries leave it running.
        gameObject.GetComponent<Animator>().enabled = true;
        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {
            levelnew[0].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 2)
        {
            levelnew[1].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 3)
        {
            levelnew[2].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 4)
        {
            levelnew[3].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 5)
        {
            levelnew[4].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 6)
        {
            levelnew[5].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 7)
        {
            levelnew[6].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 8)
        {
            levelnew[7].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 9)
        {
            levelnew[8].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 10)
        {
            levelnew[9].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 11)
        {
            levelnew[10].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 12)
        {
            levelnew[11].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 13)
        {
            levelnew[12].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 14)
        {
            levelnew[13].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 15)
        {
            levelnew[14].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 16)
        {
            levelnew[15].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 17)
        {
            levelnew[16].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 18)
        {
            levelnew[17].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 19)
        {
            levelnew[18].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 20)
        {
            levelnew[19].SetActive(true);
        }

    }
    void OnTriggerExit(Collider collider)
    {
        solidify();
    }

    void solidify()
    {
        // GetComponents returns the BoxColliders in component order, so this object needs at least
        // two. The second is also disabled, leaving only the first to block.
        colliders = gameObject.GetComponents<BoxCollider>();
        colliders[0].isTrigger = false;
        colliders[1].isTrigger = false;
        colliders[1].enabled = false;
    }
    // Update is called once per frame
    void Update()
    {

    }
}
