using UnityEngine;

public class rock : MonoBehaviour {
public	bool q;

	// Use this for initialization
	void Start () {
		// The Animator is disabled at start and enabled once q is set, so the animation plays only
		// on demand.
		gameObject.GetComponent<Animator> ().enabled = false;

	
	}
	
	// Update is called once per frame
	void Update () {
		if (q == true) {
			gameObject.GetComponent<Animator> ().enabled = true;
		}

	}
}
