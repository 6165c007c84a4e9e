/*
 * Onfunc and Offfunc switch particle emission on or off on the object tagged nos, looking it up
 * again on every call.
 */
using UnityEngine;

public class nosPlayScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// Skips the change when the tagged object has no ParticleSystem.
	/// </summary>
	public void Onfunc () {
		if(GameObject.FindGameObjectWithTag ("nos").GetComponent<ParticleSystem>())
			 GameObject.FindGameObjectWithTag ("nos").GetComponent<ParticleSystem>().enableEmission = true;
	}

	public void Offfunc () {
		if(GameObject.FindGameObjectWithTag ("nos").GetComponent<ParticleSystem>())
			GameObject.FindGameObjectWithTag ("nos").GetComponent<ParticleSystem>().enableEmission = false;
	}
}
