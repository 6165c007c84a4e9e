using UnityEngine;

/// <summary>
/// The level 2 rock: numb1 is the drilling progress, rising by 10 a second while the player stays
/// in its trigger, up to 100.
/// </summary>
public class lvl2rockani : MonoBehaviour {
	public float numb1;
	void Start () {
		numb1 = 0;
	}
	void OnTriggerStay (Collider other) {
		if (other.gameObject.tag == "Player")
		{
			numb1 += Time.deltaTime * 10;
			if (numb1 > 100)
			{
				numb1 = 100;
			}
		}
	}
}
