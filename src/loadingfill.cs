/*
 * Fills panelim at 0.2 per second while the poi canvas is enabled, so it is full after about 5 s,
 * and empties it while poi is disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class loadingfill : MonoBehaviour {
    public Image panelim;
    public Canvas poi;
    public static bool adp;
	// Use this for initialization
	void Awake () {
        panelim.fillAmount = 0;

	}
	
	// Update is called once per frame
	void Update () {
        if (poi.enabled)
        {
            if (panelim.fillAmount < 1)
            {
                panelim.fillAmount += Time.deltaTime * 0.2f;

            }
        }
        else
        {
            panelim.fillAmount = 0f;
        }
		
	}
}
