using UnityEngine;

public class raining : MonoBehaviour
{
	public ParticleSystem rain1;
	public ParticleSystem bounce1;
	// Use this for initialization
	void Start ()
	{

		
	}
	
	// Update is called once per frame
	void Update ()
	{


	}
	/// <summary>
	/// Each call flips rain and its splash effect together, so they always stay in the same state.
	/// </summary>
	public void rain(){

		if (rain1.enableEmission) {
			rain1.enableEmission = false;
			bounce1.enableEmission = false;

		}
		else if (!rain1.enableEmission) {

			rain1.enableEmission = true;
			bounce1.enableEmission = true;
		}
	}
}
