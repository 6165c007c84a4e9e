using UnityEngine;

/// <summary>
/// Unloading zone: a counts the "blocks" objects that have entered it.
/// </summary>
public class unloadblocks : MonoBehaviour {
	public static int a;
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.tag == "blocks")
		{
			a++;
		}
	}
}
