using UnityEngine;
using UnityEngine.UI;

public class doorop : MonoBehaviour {
	public GameObject doorbtn;
	// Use this for initialization
	void Start () {
		GetComponent<Animator> ().enabled = false;
	}
	/// <summary>
	/// Called by the door button: starts the animation, hides the button, disables the box
	/// collider.
	/// </summary>
	public void open(){
		GetComponent<Animator> ().enabled = true;
		doorbtn.SetActive (false);
		GetComponent<BoxCollider> ().enabled = false;
	}
	// Update is called once per frame
	void Update () {
	
	}
}
