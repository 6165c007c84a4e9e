using UnityEngine;
using System.Collections;

public class plantpullscrpt : MonoBehaviour {
	public GameObject[] plant;
	public static int plantnumb = 0; 
	private bool pulling;
	// Use this for initialization
	void Start () {
		plantnumb = 0;
	}
	/// <summary>
	/// plantnumb is static, so all instances share one plant counter; each scene starts it at 0.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		
		Debug.Log ("plant colliderrr");
		if(other.gameObject.tag == "pullplant"){
			// pulling stops overlapping triggers from starting a second pull, and raising the count
			// twice, while one pull is in progress.
			if (!pulling) {
				StartCoroutine(pull(other));
				plantnumb++;
			}
				pulling = true;
		}
	}
	IEnumerator pull(Collider other) {
		
		yield return new WaitForSeconds (1);
		other.gameObject.SetActive (false);
		// Uses plantnumb as an index, so plant[] needs an entry for every count the player can
		// reach.
		plant [plantnumb].SetActive (true);
	
		Invoke ("release",1.8f);
	}
	/// <summary>
	/// Frees the plant from its parent and constraints and pushes it along its own z axis.
	/// </summary>
	void release(){ 
		Rigidbody body = plant[plantnumb].GetComponent<Rigidbody> ();
		body.constraints = RigidbodyConstraints.None;
		plant [plantnumb].transform.parent = null; 
		body.AddRelativeForce (0f,0f,90);
	
		// Cleared only here, about 2.8 s after the trigger, so new pulls count again from then on.
		pulling = false;
		Invoke("countPull",1f);
	}
	void countPull(){ 
		thirdpe.instance.org ();
	}
	// Update is called once per frame
	void Update () {
		Debug.Log (plantnumb);
	}
}
