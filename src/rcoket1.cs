/*
 * Every two seconds, spawns a copy of MissileBarrel at a fixed world point with no rotation.
 * launch restarts itself after each spawn, so spawning keeps repeating.
 */
using UnityEngine;
using System.Collections;

public class rcoket1 : MonoBehaviour {
	public	Transform MissileBarrel;
	bool fireRate;
	int fireTime;
	void Start () {
		StartCoroutine ("launch");
		
	}
	
	// Update is called once per frame
	public void Update () {
		
	}
	
	public void Awake () {
		MissileBarrel.gameObject.SetActive(true);
	}
	IEnumerator launch () {
		yield return new WaitForSeconds (2);
		Instantiate(MissileBarrel,new Vector3(437.4f,20.4f,48.4f),Quaternion.identity);
		
		StartCoroutine ("launch");
	}
	
	
}
