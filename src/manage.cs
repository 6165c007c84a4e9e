/*
 * Sets up one play session from the saved "LevelNumber" preference and then runs its countdown.
 * Awake picks an environment and switches on the level's instruction panel, level object, vehicles
 * and animated camera. It places the vehicles, sets the timer to 300 and leaves play paused, with
 * tim false and rcc hidden. instremove later hides the instructions, enables the cameras and
 * animators, restores normal time and sets tim so Update counts down. camstnl reveals rcc on some
 * levels, stop nearly freezes time, and manageobject gives other scripts this instance.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class manage : MonoBehaviour
{
    /// <summary>
    /// Indexed by level number minus one: level 1 uses levels[0] and level 24 uses levels[23], so
    /// the array needs 24 entries.
    /// </summary>
    public GameObject[] levels;
    /// <summary>
    /// Awake only activates indices 0 to 11, because levels 13 to 24 reuse the panels of levels 1
    /// to 12 (level 15 shows instructions[2]). instremove hides indices 0 to 19, so the array must
    /// hold at least 20 entries.
    /// </summary>
    public GameObject[] instructions;
    /// <summary>
    /// Awake activates indices 0 to 5. Index 0 is placed with local coordinates and index 5 with
    /// world coordinates, on the levels that use them.
    /// </summary>
    public GameObject[] vechiel;
    public GameObject rcc;
    /// <summary>
    /// When true, Update counts timer down. Awake clears it and instremove sets it.
    /// </summary>
    public bool tim;
    public GameObject cammm;
    public GameObject cammm1;
    public Camera cam; 
    public Camera cam2;

	/// <summary>
	/// Awake activates one of indices 0 to 4 per level, while instremove enables the Animator on
	/// indices 0 to 9, so each of those ten entries needs an Animator component.
	/// </summary>
	public GameObject[] anicam;
    public Canvas rccmain;
    /// <summary>
    /// Awake sets this to the most recent instance, so other scripts reach this component through
    /// it.
    /// </summary>
    public static manage manageobject;

    public GameObject adpanel;

    public GameObject player1;
    public GameObject playercam1;
    public Canvas mobilecon;

    public Text timing;
    /// <summary>
    /// Seconds left on the countdown. Awake sets 300 for each level from 1 to 24, and Update lowers
    /// it by scaled frame time while tim is true.
    /// </summary>
    public float timer;
    int minutes;
    int seconds;
    public GameObject sczr;
	public GameObject loadi;
    public GameObject  env1;
    public GameObject env2;
    public GameObject terr;
    public GameObject timebtns;
	// Use this for initialization
	void start () {
		
		
		
	}
	void Awake () {
        terr.SetActive(true);
        // PlayerPrefs.GetInt returns 0 when the key is absent. With no saved level, env1 is shown,
        // no level branch below matches, and timer keeps its serialized value.
        if (PlayerPrefs.GetInt ("LevelNumber") < 13)
        {
            env1.SetActive(true);
            
        }
        // Levels 13 and up use env2. Together with the test above, this covers every integer, so
        // exactly one environment is switched on.
        if (PlayerPrefs.GetInt("LevelNumber") > 12)
        {
            env2.SetActive(true);
        }
		loadi.SetActive(false);

        manageobject = this;
		// rcc stays hidden until camstnl enables it, and tim false holds the countdown at its
		// start value until instremove runs.
		rcc.SetActive (false);
		tim = false;

        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {
            timer = 300f;
            instructions[0].SetActive(true);
            levels[0].SetActive(true);
            vechiel[0].SetActive(true);
            // vechiel[0] is placed with localPosition, so these coordinates are relative to its
            // parent. vechiel[5] is placed in world space instead.
            vechiel[0].transform.localPosition = new Vector3(-482.23f,-2.14f,-431.619f);
            vechiel[0].transform.localEulerAngles = new Vector3(0f,90,0f);
            vechiel[1].SetActive(true);
			anicam[0].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 2)
        {
            timer = 300f;
            instructions[1].SetActive(true);
            levels[1].SetActive(true);
            vechiel[0].SetActive(true);
            vechiel[0].transform.localPosition = new Vector3(-486.23f, -2.14f, -431.619f);
            vechiel[0].transform.localEulerAngles = new Vector3(0f, 90, 0f);
            vechiel[2].SetActive(true);
			anicam[0].SetActive(true);
            // This second assignment replaces the one a few lines above, so on level 2 vechiel[0]
            // starts at x -484.57.
            vechiel[0].transform.localPosition = new Vector3(-484.57f, -2.14f, -431.69f);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 3)
        {
            timer = 300f;
            instructions[2].SetActive(true);
            levels[2].SetActive(true);
            vechiel[5].SetActive(true);
			anicam[1].SetActive(true);
            sczr.SetActive(true);
            // Sets world position and rotation. Levels 3 and 6 share this spot, while levels 15
            // and 18 use another one at x 110.554.
            vechiel[5].transform.position = new Vector3(13.35f, 5,26.82f);
            vechiel[5].transform.eulerAngles = new Vector3(0f, 86, 0f);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 4)
        {
            timer = 300f;
            instructions[3].SetActive(true);
            levels[3].SetActive(true);
            vechiel[0].SetActive(true);
            vechiel[0].transform.localPosition = new Vector3(-486.23f, -2.14f, -431.619f);
            vechiel[0].transform.localEulerAngles = new Vector3(0f, 90, 0f);
            vechiel[3].SetActive(true);
			anicam[0].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 5)
        {
            timer = 300f;
            instructions[4].SetActive (true);
            levels[4].SetActive(true);
            vechiel[0].SetActive(true);
            vechiel[0].transform.localPosition = new Vector3(-486.23f, -2.14f, -431.619f);
            vechiel[0].transform.localEulerAngles = new Vector3(0f, 90, 0f);
            vechiel[4].SetActive(true);
			anicam[0].SetActive(true);
        }else if (PlayerPrefs.GetInt("LevelNumber") == 6)
        {
            timer = 300f;
            instructions[5].SetActive(true);
            levels[5].SetActive(true);
            vechiel[5].SetActive(true);
			vechiel[5].transform.position = new Vector3(13.35f, 5,26.82f);
			vechiel[5].transform.eulerAngles = new Vector3(0f, 86, 0f);
			anicam[1].SetActive(true);
        }else if (PlayerPrefs.GetInt("LevelNumber") == 7)
        {
            timer = 300f;
            instructions[6].SetActive(true);
            levels[6].SetActive(true);
            vechiel[5].SetActive(true);
            anicam[2].SetActive(true);
            vechiel[1].SetActive(true);
            vechiel[5].transform.position = new Vector3(37.9f ,5f,15.997f);
            vechiel[5].transform.eulerAngles = new Vector3(0f, -5.71f, 0f);
            // Only the transform of vechiel[0] is set here; its active state is left as the scene
            // has it.
            vechiel[0].transform.localPosition = new Vector3(-431.77f, -2.14f, -400.526f);
            vechiel[0].transform.localEulerAngles = new Vector3(0f, 0, 0f);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 8)
        {
            timer = 300f;
            instructions[7].SetActive(true);
            levels[7].SetActive(true);
            vechiel[5].SetActive(true);
            anicam[2].SetActive(true);
            vechiel[2].SetActive(true);
            vechiel[5].transform.position = new Vector3(37.9f, 5, 15.997f);
            vechiel[5].transform.eulerAngles = new Vector3(0f, -5.71f, 0f);
            vechiel[0].transform.localPosition = new Vector3(-435.36f, -2.14f, -396.8f);
            vechiel[0].transform.localEulerAngles = new Vector3(0f, 90, 0f);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 9)
        {
            timer = 300f;
            instructions[8].SetActive(true);
            levels[8].SetActive(true);
            vechiel[5].SetActive(true);
            anicam[3].SetActive(true);
            sczr.SetActive(true);
            vechiel[5].transform.position = new Vector3(70.66f, 5f, 82.35f);
            vechiel[5].transform.eulerAngles = new Vector3(0f, 185f, 0f);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 10)
        {
            timer = 300f;
            instructions[9].SetActive(true);
            levels[9].SetActive(true);
            vechiel[0].SetActive(true);
            vechiel[0].transform.localPosition = new Vector3(-435.36f, -2.14f, -394.8f);
            vechiel[0].transform.localEulerAngles = new Vector3(0f, 90, 0f);
            vechiel[3].SetActive(true);
			anicam[4].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 11)
        {
            timer = 300f;
            instructions[10].SetActive(true);
            levels[10].SetActive(true);
            vechiel[0].SetActive(true);
            vechiel[0].transform.localPosition = new Vector3(-435.36f, -2.14f, -394.8f);
            vechiel[0].transform.localEulerAngles = new Vector3(0f, 90, 0f);
            vechiel[4].SetActive(true);
			anicam[4].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 12)
        {
            timer = 300f;
            instructions[11].SetActive(true);
            levels[11].SetActive(true);
            vechiel[5].SetActive(true);
			anicam[3].SetActive(true);
			vechiel[5].transform.position = new Vector3(70.66f, 5f, 82.35f);
			vechiel[5].transform.eulerAngles = new Vector3(0f,185f,0f);
        }else if (PlayerPrefs.GetInt("LevelNumber") == 13){
            timer = 300f;
            // Levels 13 to 24 repeat the pattern of levels 1 to 12, using instruction index level
            // minus 13 and level index level minus 1. They keep their own start positions: here x
            // is -382.47 instead of -482.23.
            instructions[0].SetActive(true);
            levels[12].SetActive(true);
            vechiel[0].SetActive(true);
            vechiel[0].transform.localPosition = new Vector3(-382.47f,-2.14f,-429.44f);
            vechiel[0].transform.localEulerAngles = new Vector3(0f,90,0f);
            vechiel[1].SetActive(true);
            anicam[0].SetActive(true);
        }else if (PlayerPrefs.GetInt("LevelNumber") == 14){
            timer = 300f;
            instructions[1].SetActive(true);
			levels[13].SetActive(true);
            vechiel[0].SetActive(true);
            vechiel[0].transform.localPosition = new Vector3(-386.47f,-2.14f,-429.44f);
            vechiel[0].transform.localEulerAngles = new Vector3(0f,90,0f);
            vechiel[2].SetActive(true);
            anicam[0].SetActive(true);
        }if (PlayerPrefs.GetInt("LevelNumber") == 15)
        {
            timer = 300f;
            instructions[2].SetActive(true);
			levels[14].SetActive(true);
            vechiel[5].SetActive(true);
			anicam[1].SetActive(true);
            sczr.SetActive(true);
			vechiel[5].transform.position =new Vector3(110.554f, 5,33.65f);
			vechiel[5].transform.eulerAngles =new Vector3(0f, 86, 0f);
        }else if (PlayerPrefs.GetInt("LevelNumber") == 16)
        {
            timer = 300f;
            instructions[3].SetActive(true);
			levels[15].SetActive(true);
            vechiel[0].SetActive(true);
            vechiel[0].transform.localPosition = new Vector3(-386.47f, -2.14f, -429.44f);
            vechiel[0].transform.localEulerAngles = new Vector3(0f, 90, 0f);
            vechiel[3].SetActive(true);
			anicam[0].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 17)
        {
            timer = 300f;
            instructions[4].SetActive(true);
			levels[16].SetActive(true);
            vechiel[0].SetActive(true);
            vechiel[0].transform.localPosition = new Vector3(-386.47f, -2.14f, -429.44f);
            vechiel[0].transform.localEulerAngles = new Vector3(0f, 90, 0f);
            vechiel[4].SetActive(true);
			anicam[0].SetActive(true);
        }else if (PlayerPrefs.GetInt("LevelNumber") == 18)
        {
            timer = 300f;
            instructions[5].SetActive(true);
			levels[17].SetActive(true);
            vechiel[5].SetActive(true);
			anicam[1].SetActive(true);
			vechiel[5].transform.position = new Vector3(110.554f,5,33.65f);
			vechiel[5].transform.eulerAngles = new Vector3(0, 86,0f);
        }else if (PlayerPrefs.GetInt("LevelNumber") == 19)
        {
            timer = 300f;
            instructions[6].SetActive(true);
			levels[18].SetActive(true);
            vechiel[5].SetActive(true);
            anicam[2].SetActive(true);
            vechiel[1].SetActive(true);
			vechiel[5].transform.position = new Vector3(144.88f,5,19.96f);
			vechiel[5].transform.eulerAngles = new Vector3(0, -5.71f, 0f);
            vechiel[0].transform.localPosition = new Vector3(-334.24f, -2.14f, -395.9f);
            vechiel[0].transform.localEulerAngles = new Vector3(0f, 75f, 0f);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 20)
        {
            timer = 300f;
            instructions[7].SetActive(true);
			levels[19].SetActive(true);
            vechiel[5].SetActive(true);
            anicam[2].SetActive(true);
            vechiel[2].SetActive(true);
			vechiel[5].transform.position = new Vector3(144.88f, 5, 19.96f);
			vechiel[5].transform.eulerAngles = new Vector3(0f, -5.71f, 0f);
            vechiel[0].transform.localPosition = new Vector3(-335.98f, -2.14f, -393.6f);
            vechiel[0].transform.localEulerAngles = new Vector3(0f, 89f, 0f);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 21)
        {
            timer = 300f;
            instructions[8].SetActive(true);
			levels[20].SetActive(true);
            vechiel[5].SetActive(true);
            anicam[3].SetActive(true);
            sczr.SetActive(true);
			vechiel[5].transform.position = new Vector3(168.52f, 5f, 83.11f);
			vechiel[5].transform.eulerAngles = new Vector3(0f, -182f, 0f);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 22)
        {
            timer = 300f;
            instructions[9].SetActive(true);
			levels[21].SetActive(true);
            vechiel[0].SetActive(true);
            vechiel[0].transform.localPosition = new Vector3(-338.98f, -2.13f, -391.6f);
            vechiel[0].transform.localEulerAngles = new Vector3(0f, 89f, 0f);
            vechiel[3].SetActive(true);
			anicam[4].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 23)
        {
            timer = 300f;
            instructions[10].SetActive(true);
			levels[22].SetActive(true);
            vechiel[0].SetActive(true);
            vechiel[0].transform.localPosition = new Vector3(-338.98f, -2.13f, -391.6f);
            vechiel[0].transform.localEulerAngles = new Vector3(0f, 89f, 0f);
            vechiel[4].SetActive(true);
			anicam[4].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 24)
        {
            timer = 300f;
            instructions[11].SetActive(true);
			levels[23].SetActive(true);
            vechiel[5].SetActive(true);
			anicam[3].SetActive(true);
			vechiel[5].transform.position = new Vector3(168.52f, 5f, 83.11f);
			vechiel[5].transform.eulerAngles = new Vector3(0f, -182f, 0f);
        }
    }
	/// <summary>
	/// Shows rcc and its canvas only for levels 0, 1, 2, 4, 5, 10, 11, 13, 14, 16, 17, 22 and 23.
	/// Apart from 0, these are exactly the levels on which Awake activates and places vechiel[0];
	/// on any other level rcc stays hidden as Awake left it.
	/// </summary>
	public void camstnl() { 
		if(PlayerPrefs.GetInt("LevelNumber") == 1 || PlayerPrefs.GetInt("LevelNumber") == 2 || PlayerPrefs.GetInt("LevelNumber") == 4 || PlayerPrefs.GetInt("LevelNumber") == 5 ||PlayerPrefs.GetInt("LevelNumber") == 10 || PlayerPrefs.GetInt("LevelNumber") == 11 ||PlayerPrefs.GetInt("LevelNumber") == 13 || PlayerPrefs.GetInt("LevelNumber") == 14 ||PlayerPrefs.GetInt("LevelNumber") == 0 || PlayerPrefs.GetInt("LevelNumber") == 16 ||PlayerPrefs.GetInt("LevelNumber") == 22 ||PlayerPrefs.GetInt("LevelNumber") == 17 ||PlayerPrefs.GetInt("LevelNumber") == 23 ||PlayerPrefs.GetInt("LevelNumber") == 0)
            
        {
			
            rcc.SetActive (true);
            rccmain.enabled = true;
        }
    }
	// Update is called once per frame
	void Update () {
		 // The casts truncate. With timer at 125.7, minutes is 2 and seconds is 5, shown as 02:05;
		 // the starting value of 300 shows 05:00.
		 minutes = (int)(timer/60f);
        seconds = (int)(timer % 60f);
        timing.text = minutes.ToString("00") + ":" + seconds.ToString("00");

        if(tim)
        {
            // Time.deltaTime is scaled by Time.timeScale. After stop sets the scale to 0.0001, the
            // countdown loses only a ten-thousandth of real time until instremove restores 1.
            timer -= Time.deltaTime;
        }
	}
    /// <summary>
    /// Ends the paused setup state left by Awake and stop. It turns on both cameras, hides the
    /// cammm objects, shows loadi and timebtns, sets a static flag on slis and sets tim so the
    /// countdown starts.
    /// </summary>
    public void instremove() { 
        timebtns.SetActive(true);
		cam.enabled=true;
			cam2.enabled=true;
			cammm1.SetActive (false);
			cammm.SetActive (false);
			slis.counting=true;
			loadi.SetActive (true);
			tim=true;
        // Runs for indices 0 to 19. instructions therefore needs 20 entries and anicam needs 10
        // entries with Animators, or an exception stops the method part way.
        for(int i =0 ; i <= 19; i++)
        {
				instructions[i].SetActive(false);
				// Resetting timeScale to 1 undoes stop, so scaled time and the countdown run at
				// normal speed again.
				Time.timeScale = 1f;
				tim=true;
				anicam [0].GetComponent<Animator> ().enabled = true ;
				anicam [1].GetComponent<Animator> ().enabled = true ;
				anicam [2].GetComponent<Animator> ().enabled = true ;
				anicam [3].GetComponent<Animator> ().enabled = true ;
				anicam [4].GetComponent<Animator> ().enabled = true ;
				anicam [5].GetComponent<Animator> ().enabled = true ;
				anicam [6].GetComponent<Animator> ().enabled = true ;
				anicam [7].GetComponent<Animator> ().enabled = true ;
				anicam [8].GetComponent<Animator> ().enabled = true ;
				anicam [9].GetComponent<Animator> ().enabled = true ;
        }
    }
	/// <summary>
	/// A scale of 0.0001 slows scaled time instead of stopping it. deltaTime becomes tiny, so the
	/// countdown and animations barely advance while Update keeps running.
	/// </summary>
	public void stop(){ 
		Time.timeScale= 0.0001f;
		}
}
