/*
 * Marks one leaf patch and counts cut patches through the static leavesLeft, which every patch's
 * Start sets from the level: 5 on levels 3 and 15, and 8 on levels 9 and 21. A cut-tagged trigger
 * hides the leaves, shows particles and switches off this patch's collider. 4 s later, cutDone
 * stops the cutter, calls thirdpe.instance.org1, hides rect and takes one from the count.
 */
using UnityEngine;

public class leafcut : MonoBehaviour {
    public GameObject particle,leaves,rect;
    public static int leavesLeft;
    bool countable;
    // Use this for initialization
    void Start () {
        if(PlayerPrefs.GetInt("LevelNumber")==3)
        {
            leavesLeft = 5;
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 9)
        {
            leavesLeft = 8;
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 15)
        {
            leavesLeft = 5;
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 21)
        {
            leavesLeft = 8;
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "cut")
        { 
            leaves.gameObject.SetActive(false);
            particle.gameObject.SetActive(true);
            // With its collider off, the patch gets no further enter events, so one contact starts
            // only one cutDone.
            GetComponent<Collider>().enabled = false;
            Invoke("cutDone",4f);
            countable = true;

        }
    }

    void cutDone()
    {
        cutterani.instance.cutoff11();
        thirdpe.instance.org1();
        particle.gameObject.SetActive(false);
        rect.SetActive(false);
        // countable gates this leaf's decrement and is set again by a new cut of it or 3 seconds after
        // a decrement.
        if (countable)
        {
            leavesLeft--;
            countable = false;
            Invoke("cutok", 3);
        }
    }
    void cutok()
    {
        countable = true;
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "cut")
        {
            particle.gameObject.SetActive(false);
        }
    }
    // Update is called once per frame
    void Update () {
		
	}
}
