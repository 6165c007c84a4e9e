/*
 * Boost shows BoostShow, sets forward velocity to 50, and hides BoostShow again after five
 * seconds.
 */
using UnityEngine;

public class management : MonoBehaviour {
	public GameObject BoostShow;

	public void Boost(){
		BoostShow.SetActive (true);
		this.gameObject.GetComponent<Rigidbody>().velocity = transform.forward * 50;
		Invoke ("hideBoost", 5);
	}
	void hideBoost(){
		BoostShow.SetActive (false);

	}
}
