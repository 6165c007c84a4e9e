using UnityEngine;

public class roaddown : MonoBehaviour {

	public Transform wheat;
	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter(Collider other){
		
		if (other.gameObject.tag == "Player") {
			
			// Each time the player enters, the target sinks 4 units, so repeated entries keep
			// lowering it.
			wheat.transform.position = new Vector3(wheat.position.x,wheat.position.y-4,wheat.position.z);
			
		}
		
	}
	// Update is called once per frame
	void Update () {
	
	}
}
