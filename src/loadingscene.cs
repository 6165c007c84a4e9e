using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class loadingscene : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// This queues a new Invoke every frame, so success is called repeatedly once five seconds
		// pass.
		Invoke ("success", 5f);
	}
	void success(){
		SceneManager.LoadScene (1);
	}
}
