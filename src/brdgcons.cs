using UnityEngine;

/// <summary>
/// Bridge works: mainfor goes off while a jack settles; jackscrpt turns it back on.
/// </summary>
public class brdgcons : MonoBehaviour {
	public GameObject mainfor;
	public void scndjack () {
		mainfor.SetActive(false);
	}
}
