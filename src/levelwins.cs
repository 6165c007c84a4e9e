using UnityEngine;
using UnityEngine.UI;
public class levelwins : MonoBehaviour {
    public GameObject level;
    public Canvas rcc, mobile;
    public bool a;
	// Use this for initialization
	void Start () {
		
	}

    // Update is called once per frame
    void Update () {
        // Both control canvases are hidden once, on the first frame the level object is active in
        // this scene.
        if (!a)
        {
            if (level.activeInHierarchy)
            {
                rcc.enabled = false;
                mobile.enabled = false;
                a = true;
            }
        }
		
	}
}
