/*
 * Every frame, copies the tire object's world rotation onto this object, so it turns exactly as
 * the tire does.
 */
using UnityEngine;

public class tiremovs : MonoBehaviour {
	public Vector3 pos;
	public GameObject tire;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		pos = tire.gameObject.transform.eulerAngles;
		gameObject.transform.eulerAngles = pos;
	}
}
