using UnityEngine;

public class roadnew : MonoBehaviour {
	public GameObject Road_mat;
	public GameObject animationfall;
	// Use this for initialization
	void Start () {
		
	}
	void OnTriggerEnter(Collider other){
		
		// After 0.5 seconds it shows the road material and starts the fall animation.
		if (other.gameObject.tag == "Player") {
			
			Invoke("road",0.5f);
			Debug.Log ("collidinggggggg");
			
		}
		
	}
	void OnTriggerExit(Collider collider){
		
	}
	
	void road () {
		Road_mat.SetActive (true);
		animationfall.SetActive (true);
	}
	// Update is called once per frame
	void Update () {
		
	}
	
}
