/*
 * On levels 4, 5, 10, 11, 16, 17, 22 and 23, switches on the second BoxCollider of this object
 * when the scene starts; on other levels its state is left as set in the scene. colll later makes
 * that same collider solid by turning off its trigger flag. The object needs at least two
 * BoxColliders, and index 1 follows their component order.
 */
using UnityEngine;

public class box12 : MonoBehaviour {
    private BoxCollider[] colliders;
    // Use this for initialization
    void Start () {
        // Read before any level check, so colll has the array on every level; the reads inside the
        // branches return the same colliders.
        colliders = gameObject.GetComponents<BoxCollider>();
        if(PlayerPrefs.GetInt("LevelNumber")==4)
        {
            colliders = gameObject.GetComponents<BoxCollider>();
            colliders[1].enabled = true;
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 5)
        {
            colliders = gameObject.GetComponents<BoxCollider>();
            colliders[1].enabled = true;
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 10)
        {
            colliders = gameObject.GetComponents<BoxCollider>();
            colliders[1].enabled = true;
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 11)
        {
            colliders = gameObject.GetComponents<BoxCollider>();
            colliders[1].enabled = true;
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 16)
        {
            colliders = gameObject.GetComponents<BoxCollider>();
            colliders[1].enabled = true;
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 17)
        {
            colliders = gameObject.GetComponents<BoxCollider>();
            colliders[1].enabled = true;
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 22)
        {
            colliders = gameObject.GetComponents<BoxCollider>();
            colliders[1].enabled = true;
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 23)
        {
            colliders = gameObject.GetComponents<BoxCollider>();
            colliders[1].enabled = true;
        }
    }
    public void colll()
    {
        colliders[1].isTrigger = false;
    }
    // Update is called once per frame
    void Update () {
		
	}
}
