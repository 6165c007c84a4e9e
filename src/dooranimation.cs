using UnityEngine;

public class dooranimation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The door animation stays off until anything enters the trigger.
		GetComponent<Animator> ().enabled = false;
	}
	void OnTriggerEnter(Collider collider){
		// Any collider starts the animation, and nothing here turns it off again.
		GetComponent<Animator> ().enabled = true;
	}
	void OnTriggerExit(Collider collider){
	}
	// Update is called once per frame
	void Update () {
	
	}
}
