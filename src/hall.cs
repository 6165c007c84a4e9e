using UnityEngine;

public class hall : MonoBehaviour {
    public Transform wheat;
	// Use this for initialization
	void Start () {
		
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            // Every entry by the Player lowers the wheat another 5 units. Leaving the trigger does
            // not raise it back.
            wheat.transform.position = new Vector3(wheat.position.x, wheat.position.y-5f, wheat.position.z);
        }
    }
    void OnTriggerExit(Collider other)
    {
    }
    // Update is called once per frame
    void Update () {
		
	}
}
