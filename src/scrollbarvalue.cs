/*
 * Sets this object's Scrollbar position from the saved lockNumb preference. It repeats every half
 * second from Start and is cancelled after one second. Update logs the value every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class scrollbarvalue : MonoBehaviour {

	 Scrollbar bar;
	// Use this for initialization
	void Start () {

		InvokeRepeating ("scrollToUnlocked", 0.000f, 0.5f);
		Invoke ("stopScrolling", 1);	
	}
	void stopScrolling () {
		// CancelInvoke with no name cancels every pending Invoke on this script, including the
		// repeating scrollToUnlocked.
		CancelInvoke();
	}
	void scrollToUnlocked () {
		// Writes the value back unchanged. When the key is missing, GetInt returns 0, so this
		// stores 0 and the first band is chosen.
		PlayerPrefs.SetInt ("lockNumb", PlayerPrefs.GetInt ("lockNumb"));
		print ("lock     ........."+PlayerPrefs.GetInt ("lockNumb"));
		
		bar = this.gameObject.GetComponent<Scrollbar> ();
		// Three levels per step, for example lockNumb 7 gives 0.2941. Values above 24 leave the bar
		// unchanged.
		if (PlayerPrefs.GetInt ("lockNumb") <= 3 ) {
			bar = this.gameObject.GetComponent<Scrollbar> ();
			// A lockNumb of 3 or less, including 0 and negative values, puts the bar at its start.
			bar.value = 0;
		} else if (PlayerPrefs.GetInt ("lockNumb") > 3 && PlayerPrefs.GetInt ("lockNumb") <= 6 ) {
			
			bar = this.gameObject.GetComponent<Scrollbar> ();
			bar.value = 0.145f;
		} else if (PlayerPrefs.GetInt ("lockNumb") > 6 && PlayerPrefs.GetInt ("lockNumb") <= 9 ) {
			bar = this.gameObject.GetComponent<Scrollbar> ();
			bar.value = 0.2941f;
		} else if (PlayerPrefs.GetInt ("lockNumb") > 9 && PlayerPrefs.GetInt ("lockNumb") <= 12 ) {
			bar = this.gameObject.GetComponent<Scrollbar> ();
			bar.value = 0.4301f;
		} else if (PlayerPrefs.GetInt ("lockNumb") > 12 && PlayerPrefs.GetInt ("lockNumb") <= 15 ) {
			bar = this.gameObject.GetComponent<Scrollbar> ();
			bar.value = 0.5784f;
		} else if (PlayerPrefs.GetInt ("lockNumb") > 15 && PlayerPrefs.GetInt ("lockNumb") <= 18 ) {
			bar = this.gameObject.GetComponent<Scrollbar> ();
			bar.value = 0.71194f;
		} else if (PlayerPrefs.GetInt ("lockNumb") > 18 && PlayerPrefs.GetInt ("lockNumb") <= 21 ) {
			bar = this.gameObject.GetComponent<Scrollbar> ();
			bar.value = 0.84609f;
		} else if (PlayerPrefs.GetInt ("lockNumb") > 21 && PlayerPrefs.GetInt ("lockNumb") <= 24 ) {
			bar = this.gameObject.GetComponent<Scrollbar> ();
			// Values 22 to 24 move the bar to its far end.
			bar.value = 1;
		}
	}

	// Update is called once per frame
	void Update () {
		print ("lock numberss" + PlayerPrefs.GetInt ("lockNumb"));
	}
}
