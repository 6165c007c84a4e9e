using UnityEngine;
using UnityEngine.UI;

public class sliderscript : MonoBehaviour {
	public Slider mainSlider;
	public static sliderscript instance;
	// Use this for initialization

	void Start () {
		// Exposes the last started instance through a static field.
		instance = this;
      mainSlider.value =0;
	
	}
	
	// Update is called once per frame
	void Update () {

	}
}
