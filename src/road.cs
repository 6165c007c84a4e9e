using UnityEngine;

public class road : MonoBehaviour {
	public GameObject road1;
	// Use this for initialization
	void Start () {
	}

	void OnTriggerEnter(Collider other){

		if (other.gameObject.tag == "Player") {
			
			// Shows the next road 0.8 seconds after the player enters.
			Invoke ("showRoad", 0.8f);
			
		}
		
	}
	void showRoad () {
		this.road1.SetActive (true);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
