/*
 * Half a second after the player enters the trigger, sets body's first material slot to black; the
 * other slots keep the values cached in Start.
 */
using UnityEngine;

public class road_materi2 : MonoBehaviour {
	Material[] Mat;
	public Material black;
	public Material white;
	public GameObject body;
	// Use this for initialization
	void Start () {
		Mat = body.GetComponent<Renderer> ().materials;
	}
	
	void OnTriggerEnter(Collider other){
		
		if (other.gameObject.tag == "Player") {
			
			Invoke ("Material_coal",0.5f);
			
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
