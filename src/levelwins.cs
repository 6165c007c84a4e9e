using UnityEngine;
using UnityEngine.UI;
public class levelwins : MonoBehaviour {
    public GameObject level;
    public Canvas rcc, mobile;
    public static bool a;
	// Use this for initialization
	void Start () {
		
	}

    // Update is called once per frame
    void Update () {
        // The flag is static, so this runs once per session rather than once per scene. Both
        // control canvases are hidden only if the level object is active on that frame.
        if (!a)
        {
            if (level.activeInHierarchy)
            {
                rcc.enabled = false;
                mobile.enabled = false;
            }
            a = true;
        }
		
	}
}
