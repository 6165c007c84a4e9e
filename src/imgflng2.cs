/*
 * Fills panelim by 0.05 per frame while the poi canvas is enabled, and empties it at once when it
 * is not. A full fill takes 20 frames whatever the frame rate.
 */
using UnityEngine;
using System.Xml.Serialization;
using UnityEngine.UI;

public class imgflng2 : MonoBehaviour
{
    public Image panelim;
    public Canvas poi;
    public static imgflng2 instance;
    public static bool adp;
    void Awake()
    {
        panelim.fillAmount = 0;
        instance = this;
        adp = false;
    }

    void Update()
    {
        if (poi.enabled == true)
        {
            if (panelim.fillAmount < 1)
            {
                panelim.fillAmount += 0.05f;
            }
        }
        else
            panelim.fillAmount = 0;
    }
}
