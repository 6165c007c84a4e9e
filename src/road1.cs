using UnityEngine;

public class road1 : MonoBehaviour {
	public	GameObject road2;
	// Use this for initialization
	void Start () {
	}

	void OnTriggerEnter(Collider other){
		
		// Only the player reveals road2, and it shows at once with no delay.
		if (other.gameObject.tag == "Player") {
			
			road2.SetActive(true);
			
		}
		
	}
	// Update is called once per frame
	void Update () {
	
	}
}
