/*
 * When an object tagged Player enters the trigger, this object's mesh material takes the color in
 * var, which defaults to transparent black.
 */
using UnityEngine;

public class spritecolor : MonoBehaviour {
	public Color @var = new Color(0.0F, 0.0F, 0.0F, 0.0F);
	public Transform wheat;
	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter(Collider other) 
	{

		if(other.gameObject.tag == "Player")
		{
			GetComponent<MeshRenderer>().material.color = @var;
			
		}
	}
	

	// Update is called once per frame
	void Update () {
	
	}
}
