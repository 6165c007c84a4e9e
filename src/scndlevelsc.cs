using UnityEngine;

public class scndlevelsc : MonoBehaviour {
	public GamePoint a;
	void Start () {
	
	}

	/// <summary>
	/// A "blocks" object leaving this zone ends the level after 4 seconds.
	/// </summary>
	void OnTriggerExit(Collider other){
		if (other.gameObject.tag == "blocks") {
			Invoke ("end", 4);	
		}
	}
	void end(){
		a.EndCan ();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
