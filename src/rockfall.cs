using UnityEngine;

public class rockfall : MonoBehaviour {

	public GameObject Rocklvl1;
	public GameObject gate;
	// Use this for initialization
	void Start () {
		// The rock is hidden until the player enters this trigger.
		Rocklvl1.SetActive (false);
	}
	
	void OnTriggerEnter(Collider other){
		
		if (other.gameObject.tag == "Player") {
			Rocklvl1.SetActive(true);
			// Disables its own trigger so the rock drop happens only once.
			gameObject.SetActive (false);
			gate.SetActive (false);
		}
		
	}
	// Update is called once per frame
	void Update () {
	
	}
}
