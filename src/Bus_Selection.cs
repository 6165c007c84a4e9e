/*
 * Switches the UI between a start screen and a level screen when its public methods are called,
 * resetting radial image fills and playing a click while SoundOnOff is 0. Awake publishes the
 * instance through busobj, and Start shows a medium-rectangle banner at the top right while
 * ADSUNLOCK is 0.
 */
using UnityEngine;
using UnityEngine.UI;


public class Bus_Selection : MonoBehaviour {


    public AudioSource button;
    public GameObject Selectbutton;
	public Canvas LevelCanvas;
	public Canvas playscreen;
	public GameObject startcanvas;
	public GameObject lvlcanvas;
    public Image a;
    public Image a1;
    public Image p;
    public Image p5;

    /// <summary>
    /// Set in Awake to the latest awoken instance, so other scripts can read it only after that
    /// runs.
    /// </summary>
    public static Bus_Selection busobj;

	

	void Start () {
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
		{
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        }
	}



	void Awake () {
        busobj = this;
	}


	void Update () {
	}



	public void back()
	{
		LevelCanvas.enabled = false;
		playscreen.enabled = true;
		startcanvas.SetActive (true);
		lvlcanvas.SetActive (false);
        // back clears all four fills, while BusSelect and imagfil clear only a and a1.
        a.fillAmount = 0;
        a1.fillAmount = 0;
        p.fillAmount = 0;
        p5.fillAmount = 0;

        // GetInt returns 0 for an unset key, so the click plays until SoundOnOff is stored as
        // nonzero.
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
            if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
            {
            }
        }
	}

   



	public void BusSelect()
	{
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
        }
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
			LevelCanvas.enabled = true;
			lvlcanvas.SetActive (true);
        startcanvas.SetActive(false);
        a.fillAmount = 0;
        a1.fillAmount = 0;
    }


    public void imagfil()
    {
        a.fillAmount = 0;
        a1.fillAmount = 0;
    }
	
    

}
