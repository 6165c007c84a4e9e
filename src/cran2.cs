/*
 * Turns the GameObject X about its local x axis to follow the Slider on this same object. Start
 * finds the Slider and sets it to 0. Every frame, Update picks a fixed angle from the band the
 * value falls in. The angle steps down from 10 to -43 degrees as the value rises, so X jumps
 * between set poses instead of turning smoothly.
 */
using UnityEngine;
using System.Xml.Serialization;
using UnityEngine.UI;

public class cran2 : MonoBehaviour
{
    /// <summary>
    /// Found only in Start, so a Slider must sit beside this script or Update fails on its first
    /// frame.
    /// </summary>
    Slider bar;
    public GameObject X;

    void Start()
    {
        bar = gameObject.GetComponent<Slider>();
        // Starting at 0 puts X at the 10 degree pose on the first Update.
        bar.value = 0;
        print(bar);
    }

    // Update is called once per frame
    void Update()
    {
        // Bands are 0.05 wide except 0.5 to 0.6, 0.7 to 0.8 and 0.8 to 0.9. For example, 0.27
        // fails the first five tests and gives -5. A value above 1 matches no branch, so X keeps
        // its last pose.
        if (bar.value < 0.05f)
        {
            print(bar);
            // Writing the whole Vector3 also resets any y or z rotation X had, on every frame.
            X.transform.localEulerAngles = new Vector3(10, 0, 0);
        }
        else if (bar.value >= 0.05f && bar.value < 0.10f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(7, 0, 0);
        }
        else if (bar.value >= 0.10f && bar.value < 0.15f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(4, 0, 0);
        }
        else if (bar.value >= 0.15f && bar.value < 0.2f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(1, 0, 0);
        }
        else if (bar.value >= 0.2f && bar.value < 0.25f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-2, 0, 0);
        }
        else if (bar.value >= 0.25f && bar.value < 0.3f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-5, 0, 0);
        }
        else if (bar.value >= 0.3f && bar.value < 0.35f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-8, 0, 0);
        }
        else if (bar.value >= 0.35f && bar.value < 0.4f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-11, 0, 0);
        }
        else if (bar.value >= 0.4f && bar.value < 0.45f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-14, 0, 0);
        }
        else if (bar.value >= 0.45f && bar.value < 0.5f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-17, 0, 0);
        }
        else if (bar.value >= 0.5f && bar.value < 0.60f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-21, 0, 0);
        }
        else if (bar.value >= 0.6f && bar.value < 0.65f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-24, 0, 0);
        }
        else if (bar.value >= 0.65f && bar.value < 0.70f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-27, 0, 0);
        }
        else if (bar.value >= 0.7f && bar.value < 0.8f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-31, 0, 0);
        }
        else if (bar.value >= 0.8f && bar.value < 0.9f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-35, 0, 0);
        }
        else if (bar.value >= 0.9f && bar.value < 0.95f)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-39, 0, 0);
        }
        else if (bar.value >= 0.95f && bar.value <= 1)
        {
            print(bar);
            X.transform.localEulerAngles = new Vector3(-43, 0, 0);
        }
    }
}
