/*
 * Switches the trail object on at start and moves it to this object's position every frame, so the
 * trail follows it.
 */
using UnityEngine;

public class trailren : MonoBehaviour {
	public GameObject trailRendererObject;
	public Vector3 trailVectorPosition;
	private bool trailActiveBool;

	void Start () {
		trailActiveBool = true;
		trailRendererObject.SetActive(true);
	}

	void Update () {
		trailVectorPosition = gameObject.transform.position;
		trailRendererObject.transform.position = trailVectorPosition;
	}
}
