using UnityEngine;
using UnityEngine.SceneManagement;
public class crashed : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Runs when a non-trigger collision starts; the tag must equal "Player" exactly.
	/// </summary>
	void OnCollisionEnter(Collision other){
		if (other.gameObject.tag=="Player") {
		}
	}
	
}
