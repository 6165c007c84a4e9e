/*
 * When a Player-tagged object hits this one, sets slider sld to 0.01 and clears every constraint
 * on the first Player-tagged Rigidbody.
 */
using UnityEngine;
using UnityEngine.UI;

public class NosOff : MonoBehaviour
{
	public Slider sld;
	public GameObject nos;
	
	void Start ()
	{
	}

	void Update ()
	{
	}

	void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.tag == "Player")
		{
			print ("yes");
			sld.value = 0.01f;
			GameObject.FindGameObjectWithTag ("Player").GetComponent <Rigidbody> ().constraints = RigidbodyConstraints.None;
		}
	}
}
