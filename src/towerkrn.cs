/*
 * Handles block pickup and placement for several levels. The static picked counts blocks taken and
 * is reset in Start. Trigger zones tagged blockpick and river show or hide the two btns entries.
 * blockbtn takes the next block and switches cameras, and blockmovebtn swaps the carried block for
 * a placed one. All branch on the saved LevelNumber.
 */
using UnityEngine;

public class towerkrn : MonoBehaviour {

	/// <summary>
	/// btns[0] is shown in blockpick zones and btns[1] in river zones; both indices must exist.
	/// </summary>
	public GameObject[] btns;
	public GameObject[] blocks;
	/// <summary>
	/// Index 0 is the carried block shown after a pick. Indices 1 to 3 are the placed blocks that
	/// blockmovebtn reveals for levels 3, 8, and 13 or 18.
	/// </summary>
	public GameObject[] blocks1;
	public GameObject camera1;
	public GameObject camera2;
	/// <summary>
	/// Its Y scale drops by 0.7 on each pick; for example, a Y scale of 2.8 reaches 0 after four
	/// picks.
	/// </summary>
	public GameObject Y;
	/// <summary>
	/// Level-specific block sets that blockbtn reads in place of blocks; each needs four entries
	/// because picked indexes 0 to 3.
	/// </summary>
	public GameObject[] blvl3;
	public GameObject[] blvl8;
	public GameObject[] blvl13;
	public GameObject[] blvl18;
	public static towerkrn instance;




	/// <summary>
	/// Being static, it is shared by all instances and keeps its value across scene loads.
	/// </summary>
	public static int picked=0;

	void Awake () {
		instance = this;

	}
	void Start () {

		// Reset here so a count from an earlier play of the scene does not carry over.
		picked = 0;
		if(picked>3){
			picked=0;
		}
		// Levels 3, 8, 13 and 18 activate camera1 and set its local pose. Levels 11 and 16 only
		// move it, so whether it shows depends on its state in the scene.
		if (PlayerPrefs.GetInt ("LevelNumber") == 3) {
			camera1.SetActive(true);
			camera1.transform.localPosition = new Vector3 (3.69f, 2.19f, -3.016f);
			camera1.transform.localEulerAngles = new Vector3 (21.85f, 355.37f, 0.036f);

		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 8) {
			camera1.SetActive(true);
			camera1.transform.localPosition = new Vector3 (-3.01f, 1.89f, 3.98f);
			camera1.transform.localEulerAngles = new Vector3 (15.5f,106.4f,0f);
		}

		if (PlayerPrefs.GetInt ("LevelNumber") == 11) {
			camera1.transform.localPosition = new Vector3 (-3.23f, 2.14f, -3.48f);
			camera1.transform.localEulerAngles = new Vector3 (19.39f,7.13f,2.2f);		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 13) {
			camera1.SetActive(true);
			camera1.transform.localPosition = new Vector3 (-4.065f, 2.06f, 3.32f);
			camera1.transform.localEulerAngles = new Vector3 (16.5f,92.19f,0f);		}


		if (PlayerPrefs.GetInt ("LevelNumber") == 16) {
			camera1.transform.localPosition = new Vector3 (-3.23f, 2.14f, -3.48f);
			camera1.transform.localEulerAngles = new Vector3 (19.39f,7.13f,2.2f);		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 18) {
			camera1.SetActive(true);
			camera1.transform.localPosition = new Vector3 (-4.065f, 2.06f, 3.32f);
			camera1.transform.localEulerAngles = new Vector3 (16.5f,92.19f,0f);		}
	}

	/// <summary>
	/// Leaving a blockpick zone hides btns[0], and leaving a river zone hides btns[1].
	/// </summary>
	void OnTriggerExit (Collider other) {
		if (other.gameObject.tag == "blockpick") {
			btns [0].SetActive (false);
		}
		if (other.gameObject.tag == "river") {
			btns [1].SetActive (false);
		
		}
	}
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.tag == "blockpick") {
			btns [0].SetActive (true);
		}
		if (other.gameObject.tag == "river") {
			// btns[1] appears at the river only while the carried block blocks1[0] is active,
			// which is after a pick.
			if(blocks1[0].activeInHierarchy == true){
				btns [1].SetActive (true);
			}
		}
	}

	/// <summary>
	/// For levels 3, 8, 13 and 18, hides the carried block, reveals that level's placed block and
	/// hides btns[1]. Levels 13 and 18 share index 3, and other levels change nothing.
	/// </summary>
	public void blockmovebtn () {
		if (PlayerPrefs.GetInt ("LevelNumber") == 3) {
									blocks1 [0].SetActive (false);
									blocks1 [1].SetActive (true);
						btns[1].SetActive (false);

		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 8) {
						blocks1 [0].SetActive (false);
									blocks1 [2].SetActive (true);
						btns[1].SetActive (false);


		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 13) {
						blocks1 [0].SetActive (false);
									blocks1 [3].SetActive (true);
						btns[1].SetActive (false);


		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 18) {
						blocks1 [0].SetActive (false);
									blocks1 [3].SetActive (true);
						btns[1].SetActive (false);

		}
	}
	/// <summary>
	/// Each press shrinks Y by 0.7 on its scale, switches to camera2 and lifts the block at index
	/// picked.
	/// </summary>
	public void blockbtn () {
		Y.transform.localScale -= new Vector3 (0, 0.7f, 0);
		btns [0].SetActive (false);
		// Nothing in this class turns camera1 back on after this except Start.
		camera1.SetActive (false);
		camera2.SetActive (true);
		// Each level uses its own block array, with index picked from 0 to 3; when it is 4 or more,
		// only the scale and camera change.
		if (PlayerPrefs.GetInt ("LevelNumber") == 1) {
			if (picked == 0)
				{
					blocks [0].SetActive (false);
					blocks1 [0].SetActive (true);
				}
			
			if (picked == 1)
				{
					blocks [1].SetActive (false);
					blocks1 [0].SetActive (true);
				}
			
			if (picked == 2)
				{
					blocks [2].SetActive (false);
					blocks1 [0].SetActive (true);
				}
			
			if (picked == 3)
				{
					blocks [3].SetActive (false);
					blocks1 [0].SetActive (true);
				}
		}
		// Level 3 reads blvl3 instead of blocks; with picked at 2, blvl3[2] is hidden and
		// blocks1[0] is shown.
		if (PlayerPrefs.GetInt ("LevelNumber") == 3) {
			if (picked == 0)
				{
					blvl3 [0].SetActive (false);
					blocks1 [0].SetActive (true);
				Debug.Log ("lvl3");
				}
			
			if (picked == 1)
				{
					blvl3 [1].SetActive (false);
					blocks1 [0].SetActive (true);
				}
			
			if (picked == 2)
				{
					blvl3 [2].SetActive (false);
					blocks1 [0].SetActive (true);
				}
			
			if (picked == 3)
				{
					blvl3 [3].SetActive (false);
					blocks1 [0].SetActive (true);
				}

		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 6) {
			if (picked == 0)
				{
					blocks [0].SetActive (false);
					blocks1 [0].SetActive (true);
				}
			
			if (picked == 1)
				{
					blocks [1].SetActive (false);
					blocks1 [0].SetActive (true);
				}
			
			if (picked == 2)
				{
					blocks [2].SetActive (false);
					blocks1 [0].SetActive (true);
				}
			
			if (picked == 3)
				{
					blocks [3].SetActive (false);
					blocks1 [0].SetActive (true);
				}
		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 8) {
			if (picked == 0)
				{
					blvl8 [0].SetActive (false);
					blocks1 [0].SetActive (true);
				}
			
			if (picked == 1)
				{
					blvl8 [1].SetActive (false);
					blocks1 [0].SetActive (true);
				}
			
			if (picked == 2)
				{
					blvl8 [2].SetActive (false);
					blocks1 [0].SetActive (true);
				}
			
			if (picked == 3)
				{
					blvl8 [3].SetActive (false);
					blocks1 [0].SetActive (true);
				}
		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 11) {
			if (picked == 0)
				{
					blocks [0].SetActive (false);
					blocks1 [0].SetActive (true);
				}
			
			if (picked == 1)
				{
					blocks [1].SetActive (false);
					blocks1 [0].SetActive (true);
				}
			
			if (picked == 2)
				{
					blocks [2].SetActive (false);
					blocks1 [0].SetActive (true);
				}
			
			if (picked == 3)
				{
					blocks [3].SetActive (false);
					blocks1 [0].SetActive (true);
				}
		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 13) {
			if (picked == 0)
				{
					blvl13 [0].SetActive (false);
					blocks1 [0].SetActive (true);
				}
			
			if (picked == 1)
				{
					blvl13[1].SetActive (false);
					blocks1 [0].SetActive (true);
				}
			
			if (picked == 2)
				{
					blvl13[2].SetActive (false);
					blocks1 [0].SetActive (true);
				}
			
			if (picked == 3)
				{
					blvl13[3].SetActive (false);
					blocks1 [0].SetActive (true);
				}
		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 16) {
			if (picked == 0)
				{
					blocks [0].SetActive (false);
					blocks1 [0].SetActive (true);
				}
			
			if (picked == 1)
				{
					blocks [1].SetActive (false);
					blocks1 [0].SetActive (true);
				}
			
			if (picked == 2)
				{
					blocks [2].SetActive (false);
					blocks1 [0].SetActive (true);
				}
			
			if (picked == 3)
				{
					blocks [3].SetActive (false);
					blocks1 [0].SetActive (true);
				}
		}
		// Level 18 reads the same blvl13 set as level 13.
		if (PlayerPrefs.GetInt ("LevelNumber") == 18) {
			if (picked == 0)
				{
					blvl13 [0].SetActive (false);
					blocks1 [0].SetActive (true);
				}
			
			if (picked == 1)
				{
					blvl13[1].SetActive (false);
					blocks1 [0].SetActive (true);
				}
			
			if (picked == 2)
				{
					blvl13[2].SetActive (false);
					blocks1 [0].SetActive (true);
				}
			
			if (picked == 3)
				{
					blvl13[3].SetActive (false);
					blocks1 [0].SetActive (true);
				}
		}
		// For example, on level 1 the first press hides blocks[0] and sets picked to 1, and the
		// fourth press hides blocks[3] and leaves picked at 4.
		picked++;
	}


	// Update is called once per frame
	void Update () {

	}
}
