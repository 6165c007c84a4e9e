/*
 * Swaps the player's vehicle for a level-specific prado once parking has been held inside this
 * trigger for over five seconds. OnTriggerStay adds up the time and reads the saved LevelNumber
 * from PlayerPrefs. For levels 8, 9, 13 and 19 it destroys the Player-tagged object, changes which
 * prado and dummy objects are shown, moves the chosen prado to a fixed pose and turns on the
 * matching level object.
 */
using UnityEngine;
using UnityEngine.UI;

public class loader_script : MonoBehaviour {
	/// <summary>
	/// Seconds built up across OnTriggerStay calls; nothing clears it when the parking leaves, so
	/// it only goes back to zero after a swap check.
	/// </summary>
	private float parkedTime;
	/// <summary>
	/// Indexed by LevelNumber minus one, so level 13 turns on levels[12].
	/// </summary>
	public GameObject[] levels;
	public GameObject prado1;
	public GameObject prado2;
	public GameObject prado3;
	public GameObject prado4;
	public GameObject prado5;
	public GameObject trailer;
	public GameObject movelesstrailer;
	public GameObject dummy_prado;
	public GameObject dummy_prado1;
	public GameObject dummy_prado2;
	public GameObject dummy_prado3;
	public GameObject dummy_prado4;
	public GameObject dummy_prado5;
	public GameObject endcan;
	public GameObject parking;
	// Use this for initialization
	void Start () {
	}
	void OnTriggerStay(Collider other){
		// Time builds up while the parking stays in the trigger; once it passes five seconds the
		// swap fires and the count starts again.
		if (other.gameObject.tag == "parkingtag") parkedTime += Time.deltaTime;
		if (parkedTime > 5f) {
			parkedTime = 0;
		// Any LevelNumber other than 8, 9, 13 or 19 falls through every branch, so the timer
		// resets and nothing else changes.
		if (other.gameObject.tag == "parkingtag" && PlayerPrefs.GetInt ("LevelNumber") == 8) {
				Destroy(GameObject.FindGameObjectWithTag("Player"));
				dummy_prado3.SetActive(false);
				prado3.SetActive(true);
				parking.SetActive(false);
				prado3.transform.position = new Vector3(510.2f, 6.98f, 317.5f);
				prado3.transform.localEulerAngles = new Vector3(0.2f, 87.78f, 359.59f);

				levels [7].SetActive (true);
		}else if (other.gameObject.tag == "parkingtag" && PlayerPrefs.GetInt ("LevelNumber") == 9) {
				Destroy(GameObject.FindGameObjectWithTag("Player"));
				dummy_prado3.SetActive(false);
				prado3.SetActive(false);
				parking.SetActive(false);
				dummy_prado2.SetActive (false);
				dummy_prado1.SetActive (false);



				prado1.SetActive(true);

				prado1.transform.position = new Vector3(505.3f, 3.16f, 317.31f);
				prado1.transform.localEulerAngles = new Vector3(356f, 89.4f, 359.61f);

				levels [8].SetActive (true);
		}else if (other.gameObject.tag == "parkingtag" && PlayerPrefs.GetInt ("LevelNumber") == 13) {
			Destroy(GameObject.FindGameObjectWithTag("Player"));
			dummy_prado3.SetActive(false);
			prado3.SetActive(false);
			parking.SetActive(false);
			dummy_prado2.SetActive (false);
			dummy_prado1.SetActive (false);

				
			prado4.SetActive(true);

			prado4.transform.position = new Vector3(267.1f, 1.81f, 315.24f);
			prado4.transform.localEulerAngles = new Vector3(0f, -90f, 0f);
			// These dummies were switched off just above and are switched on again here, so level
			// 13 ends with dummy_prado1, 2 and 3 all showing.
			dummy_prado2.SetActive (true);
			dummy_prado1.SetActive (true);
			dummy_prado3.SetActive (true);

			levels [12].SetActive (true);
		}else if (other.gameObject.tag == "parkingtag" && PlayerPrefs.GetInt ("LevelNumber") == 19) {
			Destroy(GameObject.FindGameObjectWithTag("Player"));
			dummy_prado3.SetActive(false);
			prado3.SetActive(true);
			parking.SetActive(false);
			prado3.SetActive(true);

			prado3.transform.position = new Vector3(356.09f, 20.03f, 616.6f);
			prado3.transform.localEulerAngles = new Vector3(2.31f, 187.02f, 3.2f);
			dummy_prado2.SetActive (true);
			dummy_prado1.SetActive (true);

			levels [18].SetActive (true);
		}
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
