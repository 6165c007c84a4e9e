/*
 * When an object tagged lvl4b enters the trigger, waits half a second, then swaps scene objects
 * and cameras and freezes the truck. Five seconds after that, it calls a.EndCanWin.
 */
using UnityEngine;

public class road_elements : MonoBehaviour {
	public GameObject Road_mat;
	public GameObject cube;
	BoxCollider[] colliders;
	public GameObject rockani;
	public GameObject cam;
	public GameObject camoof;
	public GameObject rcccanvas;
	public GameObject truck;
    public GamePoint a;
	// Use this for initialization
	void Start () {

	}
	void OnTriggerEnter(Collider other){
		
		if (other.gameObject.tag == "lvl4b") {

			Invoke("road",0.5f);
			Debug.Log ("collidinggggggg");
			
		}
		
	}
	void OnTriggerExit(Collider collider){
		
	}
	
	void road () {
		cube.SetActive (false);
		Road_mat.SetActive (true);
		rockani.SetActive (true);
		cam.SetActive (true);
		camoof.SetActive (false);
		rcccanvas.SetActive (false);
		// FreezePosition locks all three position axes but leaves rotation free.
		truck.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezePosition;
        Invoke("win", 5);
	}
    void win()
    {
        a.EndCanWin();
    }
	// Update is called once per frame
	void Update () {
	
	}

}
