/*
 * When the player enters, starts Animation_fall and, one second later, sets the first material
 * slot on body to black.
 */
using UnityEngine;

public class road_materi : MonoBehaviour {
	Material[] Mat;
	public Material black;
	public Material white;
	public GameObject body; 
	public GameObject Animation_fall;
	// Use this for initialization
	void Start () {
		// materials hands back an array, so Material_coal has to assign the edited array back to
		// apply it.
		Mat = body.GetComponent<Renderer> ().materials;
	}
	
	void OnTriggerEnter(Collider other){

		if (other.gameObject.tag == "Player") {
			Animation_fall.SetActive(true);
			Invoke ("Material_coal",1f);

		}
		
	}
	// Update is called once per frame
	void Update () {
	
	}

	public void Material_coal () {
		Mat[0] = black;
		body.GetComponent<Renderer>().materials = Mat;
	}
}
