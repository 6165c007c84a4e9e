/*
 * Drives the local x rotation of X from the Slider on this object, from 0 degrees at the bottom of
 * the range to -155 at the top. Start finds the Slider and resets it to 0. Update rereads it every
 * frame and writes the angle for its band, leaving y and z at 0.
 */
using UnityEngine;
using System.Xml.Serialization;
using UnityEngine.UI;

public class cran4 : MonoBehaviour
{
    /// <summary>
    /// Fetched in Start from this same object, which must carry a Slider.
    /// </summary>
    Slider bar;
    public GameObject X;
    void Start()
    {
        bar = gameObject.GetComponent<Slider>();
        bar.value = 0;
        print(bar);
    }

    // Update is called once per frame
    void Update()
    {
        // Steps are 9 degrees up to 0.4, then 6, 11, 12 and 8, then 10 per band, and 15 for the
        // last. For example, 0.47 falls in 0.45 to 0.5 and gives -80. The 0.5 to 0.6 and 0.7 to
        // 0.9 bands are wider than the rest. A value above 1 matches no branch and keeps the last
        // angle.
        if (bar.value < 0.05f)
        {
            print(bar);
            // Assigning the full vector also clears any y or z rotation X had.
            X.transform.localEulerAngles = new Vector3(0, 0, 0);
        }
        else if (bar.value >= 0.05f && bar.value < 0.10f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-9, 0, 0);
        }
        else if (bar.value >= 0.10f && bar.value < 0.15f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-18, 0, 0);
        }
        else if (bar.value >= 0.15f && bar.value < 0.2f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-27, 0, 0);
        }
        else if (bar.value >= 0.2f && bar.value < 0.25f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-36, 0, 0);
        }
        else if (bar.value >= 0.25f && bar.value < 0.3f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-45, 0, 0);
        }
        else if (bar.value >= 0.3f && bar.value < 0.35f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-54, 0, 0);
        }
        else if (bar.value >= 0.35f && bar.value < 0.4f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-63, 0, 0);
        }
        else if (bar.value >= 0.4f && bar.value < 0.45f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-69, 0, 0);
        }
        else if (bar.value >= 0.45f && bar.value < 0.5f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-80, 0, 0);
        }
        else if (bar.value >= 0.5f && bar.value < 0.60f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-92, 0, 0);
        }
        else if (bar.value >= 0.6f && bar.value < 0.65f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-100, 0, 0);
        }
        else if (bar.value >= 0.65f && bar.value < 0.70f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-110, 0, 0);
        }
        else if (bar.value >= 0.7f && bar.value < 0.8f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-120, 0, 0);
        }
        else if (bar.value >= 0.8f && bar.value < 0.90f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-130, 0, 0);
        }
        else if (bar.value >= 0.9f && bar.value < 0.95f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-140, 0, 0);
        }
        else if (bar.value >= 0.95f && bar.value <= 1)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-155, 0, 0);
        }
    }
}
