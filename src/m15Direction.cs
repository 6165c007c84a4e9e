using UnityEngine;

public class m15Direction : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Moves 75 units per second along local forward, so the distance does not depend on frame
		// rate.
		transform.Translate(Vector3.forward*75*Time.deltaTime);
		gameObject.GetComponent<Rigidbody>().useGravity = true;
		// Called every frame, but the object is removed 5 seconds after the first call.
		Destroy (gameObject,5);
	}
}
