using UnityEngine;

/// <summary>
/// Plant drop marker: the player touches it once and a plant appears one second later.
/// </summary>
public class planon : MonoBehaviour {
	public GameObject plant;
	public static int markersLeft;
	public static planon instance;
	// Use this for initialization
	void Start () {
	}
	/// <summary>
	/// markersLeft is a shared count of markers left; it is only reset for levels 2, 8, 14 and 20,
	/// and on other levels it keeps its previous value.
	/// </summary>
	void Awake(){

		if (PlayerPrefs.GetInt("LevelNumber") == 2){
			markersLeft = 12;
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 8){
			markersLeft = 18;
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 14){
			markersLeft = 12;
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 20){
			markersLeft = 18;
		}
		instance = this;
	}
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == "Player"){ 
			// Disabling the collider makes each marker count only once.
			GetComponent<Collider>().enabled = false;
			markersLeft -- ;
			Invoke ("showPlant",1f);

		}

	}
	void showPlant(){ 
		plant.SetActive (true);
	}
	// Update is called once per frame
	void Update () {

	}
}
