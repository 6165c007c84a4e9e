/*
 * Only on level 2, as read from the LevelNumber in PlayerPrefs, moves mainSlider up in steps of
 * 0.1 as q.numb1 grows. Once numb1 passes 88, it fills the slider and hides sliderqq 7 seconds
 * later.
 */
using UnityEngine;
using System.Xml.Serialization;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public class drill : MonoBehaviour
{   
    public Slider mainSlider;
    public lvl2rockani q;
    /// <summary>
    /// Becomes true in slideroff, which keeps the last branch from running again.
    /// </summary>
    public bool a;
    public GameObject sliderqq;

    // Start is called before the first frame update
    void Start()
    {
        mainSlider.value = 0;
    }
    void slideroff ()
    {
        sliderqq.SetActive(false);
        a = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("LevelNumber") == 2)
        {
            // Bounds are strict, so values above 0 up to 10, exact tens such as 20, and 85 to 88
            // match nothing, and the slider keeps its value. For example, 45 gives 0.5.
            if (q.numb1 == 0)
            {
                mainSlider.value = 0;
            }
        else if (q.numb1 > 10 && q.numb1<20)
            {
                mainSlider.value = 0.2f;
            }
            else if (q.numb1 > 20 && q.numb1 < 30)
            {
                mainSlider.value = 0.3f;
            }
            else if (q.numb1 > 30 && q.numb1 < 40)
            {
                mainSlider.value = 0.4f;
            }
            else if (q.numb1 > 40 && q.numb1 < 50)
            {
                mainSlider.value = 0.5f;
            }
            else if (q.numb1 > 50 && q.numb1 < 60)
            {
                mainSlider.value = 0.6f;
            }
            else if (q.numb1 > 60 && q.numb1 < 70)
            {
                mainSlider.value = 0.7f;
            }
            else if (q.numb1 > 70 && q.numb1 < 80)
            {
                mainSlider.value = 0.8f;
            }
            else if (q.numb1 > 80 && q.numb1 < 85)
            {

                mainSlider.value = 0.9f;
            }
            else if (q.numb1 > 88 && !a)
            {
                mainSlider.value = 1;
                // Invoke finds slideroff by name. Since a stays false until it runs, this branch
                // repeats on each frame of the 7 second wait.
                Invoke("slideroff", 7f);
            }

        }
    }
}
