/*
 * Restores normal time scale, then fills mainSlider from 0 toward 1 at 0.2 per second, taking
 * about five seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class mainmenuslider : MonoBehaviour {
	public  Slider mainSlider;
    void Start(){
        Time.timeScale=1;
        mainSlider.value=0;
    }
	// Update is called once per frame
	void Update () {
        if (mainSlider.value < 1)
        {
            mainSlider.value += Time.deltaTime * 0.2f;
        }
	}
}
