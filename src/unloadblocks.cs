using UnityEngine;

/// <summary>
/// Unloading zone: unloaded counts the "blocks" objects that have entered it.
/// </summary>
public class unloadblocks : MonoBehaviour {
	public static int unloaded;
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.tag == "blocks")
		{
			unloaded++;
		}
	}
}
