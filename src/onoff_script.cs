/*
 * Toggles this object's Renderer every half second, starting at once, so the object blinks.
 */
using UnityEngine;

public class onoff_script : MonoBehaviour {
    bool hidden;
    Renderer rendering;
	
	void Start () {
        if (rendering != null)
        {
            rendering.enabled = true;
        }
        // Fetched before InvokeRepeating starts, because blink uses it on its first call at time
        // zero.
        rendering = gameObject.GetComponent<Renderer>();
        InvokeRepeating("blink", 0, 0.5f);
	}
    void blink()
    {
        if (hidden==false)
        {
            rendering.enabled = false;
            hidden = true;
        }
        else
        {
            rendering.enabled = true;
            hidden = false;
        }
    }
    void Update () {
	
	}
}
