/*
 * Sets the local rotation of X from the Slider on this same object. Start fetches the Slider and
 * zeroes it. Every frame, Update maps the value's band to a fixed x angle from -210 up to -108
 * degrees, while y and z stay at -1260. A pose holds until the value moves into another band.
 */
using UnityEngine;
using System.Xml.Serialization;
using UnityEngine.UI;

public class cran3 : MonoBehaviour
{
    /// <summary>
    /// Set only in Start; without a Slider on this object every Update fails.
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
        // Bands are 0.05 wide, with wider ones from 0.5 to 0.6 and from 0.7 to 0.9. The x angle
        // rises by 6 per band and by 8 in the last three. For example, 0.83 lands in 0.8 to 0.9
        // and gives -122. A value above 1 matches no branch and leaves X as it was.
        if (bar.value < 0.05f)
        {
            print(bar);
            // Angles wrap every 360 degrees, so -1260 for y and z gives the same turn as 180.
            // Reading localEulerAngles back returns values from 0 to 360, not these negatives.
            X.transform.localEulerAngles = new Vector3(-210, -1260, -1260);
        }
        else if (bar.value >= 0.05f && bar.value < 0.10f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-204, -1260, -1260);
        }
        else if (bar.value >= 0.10f && bar.value < 0.15f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-198, -1260, -1260);
        }
        else if (bar.value >= 0.15f && bar.value < 0.2f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-192, -1260, -1260);
        }
        else if (bar.value >= 0.2f && bar.value < 0.25f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-186, -1260, -1260);
        }
        else if (bar.value >= 0.25f && bar.value < 0.3f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-180, -1260, -1260);
        }
        else if (bar.value >= 0.3f && bar.value < 0.35f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-174, -1260, -1260);
        }
        else if (bar.value >= 0.35f && bar.value < 0.4f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-168, -1260, -1260);
        }
        else if (bar.value >= 0.4f && bar.value < 0.45f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-162, -1260, -1260);
        }
        else if (bar.value >= 0.45f && bar.value < 0.5f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-156, -1260, -1260);
        }
        else if (bar.value >= 0.5f && bar.value < 0.60f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-150, -1260, -1260);
        }
        else if (bar.value >= 0.6f && bar.value < 0.65f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-144, -1260, -1260);
        }
        else if (bar.value >= 0.65f && bar.value < 0.70f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-138, -1260, -1260);
        }
        else if (bar.value >= 0.7f && bar.value < 0.8f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-130, -1260, -1260);
        }
        else if (bar.value >= 0.8f && bar.value < 0.9f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-122, -1260, -1260);
        }
        else if (bar.value >= 0.9f && bar.value < 0.95f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-116, -1260, -1260);
        }
        else if (bar.value >= 0.95f && bar.value <= 1)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-108, -1260, -1260);
        }
    }
}
