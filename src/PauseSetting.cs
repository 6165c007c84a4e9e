/*
 * Runs the in-game pause, settings and end-of-level screens. UI buttons call its public methods,
 * which switch canvases and panels, set Time.timeScale, load scenes and show or swap ads. The
 * sound choice is kept in the PlayerPrefs key "SoundOnOff" (0 on, 1 off), which PlayScreen shares,
 * and the static paused flag tells Update to keep the listener muted. pause sets paused and has
 * pausead nearly freeze time; Resume, both restarts, NextButton, MainMenu and YesBtn clear paused
 * and set time scale back to 1. Ads run only while "ADSUNLOCK" reads 0, which is also what an
 * unset key returns.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using StartApp;
using UnityEngine.Advertisements;
using admob;
using Heyzap;


public class PauseSetting : MonoBehaviour {
	public Canvas RCCCanvas;
    public Canvas pauseCanvas;
    public Canvas mobile;
    public AudioSource button;
	/// <summary>
	/// Set true by MainMenu when it shows an AdMob interstitial.
	/// </summary>
	public static bool AdmobSplash;
    public GameObject settin;
    public GameObject settin2;
    public GameObject soundon;
    public GameObject soundoff;
    public GameObject rcc;
	
	/// <summary>
	/// Static, so it survives a scene load: NextButton sets it before loading PlayScreen1, and
	/// PlayScreen.Start reads it and resets it to false.
	/// </summary>
	public static bool openLevelList = false;

	/// <summary>
	/// True from pause until Resume, a restart or a navigation button clears it; while true, Update
	/// does not raise the volume back to 1.
	/// </summary>
	public static bool paused ;
	public GameObject hall;
	public GameObject thirper;
	/// <summary>
	/// Applies the stored sound choice every frame, except that sound stays off while paused holds
	/// (the pause and end screens). A stored value other than 0 or 1 leaves the volume as it is.
	/// </summary>
	void Update()
	{
		Debug.Log (paused);
		if (PlayerPrefs.GetInt("SoundOnOff") == 0 && !paused)
		{
			AudioListener.volume = 1f;
		}
		else if (PlayerPrefs.GetInt("SoundOnOff") == 1)
		{
			AudioListener.volume = 0f;
		}	

	}
	/// <summary>
	/// An unset key reads 0, so sound starts on by default; any value other than 0 or 1 leaves
	/// icons and volume as they are.
	/// </summary>
	void Start()
	{
		if (PlayerPrefs.GetInt("SoundOnOff") == 0)
		{
			soundon.SetActive(true);
			soundoff.SetActive(false);
			AudioListener.volume = 1f;

		}
		else if (PlayerPrefs.GetInt("SoundOnOff") == 1)
		{
			soundon.SetActive(false);
			soundoff.SetActive(true);
			AudioListener.volume = 0f;

		}
	}

    /// <summary>
    /// settin2 follows settin's state. Because the test uses activeInHierarchy, a settin whose
    /// parent is inactive counts as hidden, so both panels are set active.
    /// </summary>
    public void setting()
    {
		
        if (settin.activeInHierarchy)
        {
			
			settin.SetActive (false);
			settin2.SetActive (false);

        }
        else if (!settin.activeInHierarchy)
        {
			settin.SetActive (true);
			settin2.SetActive (true);
        }

    }
	 IEnumerator waitTwoSeconds() 
	{
		yield return new WaitForSeconds(2f);

	}

    /// <summary>
    /// Hides settin only, leaving settin2 as it is, and puts time back to normal speed.
    /// </summary>
    public void settingback()
    {
        settin.SetActive(false);
		Time.timeScale = 1f;

    }
    /// <summary>
    /// The click sound plays only when turning sound on. The new choice is saved to PlayerPrefs so
    /// that Update applies the same volume on the next frame.
    /// </summary>
    public void soud()
    {
		Debug.Log ("sounddddddddd");
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            Debug.Log("soundoff");
			soundon.SetActive(false);
			soundoff.SetActive(true);
            PlayerPrefs.SetInt("SoundOnOff", 1);
			AudioListener.volume = 0f;
        }
        else if (PlayerPrefs.GetInt("SoundOnOff") == 1)
        {
			button.Play ();
			soundon.SetActive(true);
			soundoff.SetActive(false);
			Debug.Log ("soundonnn");
            PlayerPrefs.SetInt("SoundOnOff", 0);
			AudioListener.volume = 1f;
        }
    }
    public void pause()
	{
		// pausead is run through Invoke rather than called directly; the pause canvas below is
		// shown within this call.
		Invoke ("pausead",0f);
		paused = true;
		AudioListener.volume = 0f;
        #region sound_system
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        #endregion
      
          

				pauseCanvas.enabled = true;
		
	}
	public void pausead()
	{
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {

			// Every banner here uses the name "defaultBanner"; Resume and the restarts remove it
			// by that name and put a standard banner in its place.
			Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_RIGHT, 0,"defaultBanner");
		

			// A Unity Ads video is tried first; a Heyzap interstitial is used only if that one
			// isn't ready.
			if (Advertisement.IsReady ()) 
				{
					// Show the ad:
					Advertisement.Show ();
				} 
				else if (HZInterstitialAd.IsAvailable ()) 
				{
					HZInterstitialAd.fetch ();
					HZInterstitialAd.show ();
				}
		}
		// This nearly stops time rather than setting it to zero: one real second advances game
		// time by one millionth of a second.
		Time.timeScale = 0.000001f;
	}
	public void tim()
	{	
		Debug.Log ("pauseadd");
		
	}
    
    public void Restart()//pause
	{	
		paused = false;
        #region sound_system
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

		AudioListener.volume = 1f;
		#endregion
       
        Time.timeScale = 1;
        StartCoroutine(waitTwoSeconds());

		// Reloads the scene that is running now, so the level starts over.
		Application.LoadLevel(Application.loadedLevel);
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			Admob.Instance().removeBanner("defaultBanner");
			Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_RIGHT, 0,"defaultBanner");
		}

	}
	 
	public void Restart1()//pause
	{
		paused = false;
		#region sound_system
		if (PlayerPrefs.GetInt("SoundOnOff") == 0)
		{
			button.Play();
		}

		AudioListener.volume = 1f;
		#endregion
		Time.timeScale = 1;
		StartCoroutine(waitTwoSeconds());

		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			Admob.Instance().removeBanner("defaultBanner");
			Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_RIGHT, 0,"defaultBanner");
		}
		// Lowers the stored level by one before reloading, so 5 becomes 4. A stored 0, or an unset
		// key, becomes -1.
		PlayerPrefs.SetInt ("LevelNumber",PlayerPrefs.GetInt ("LevelNumber")-1);
		Application.LoadLevel(Application.loadedLevel);
	}

	public void Resume()//pause
	{
		#region sound_system
		if (PlayerPrefs.GetInt("SoundOnOff") == 0)
		{
			button.Play();
		}

		AudioListener.volume = 1f;
		#endregion
		Time.timeScale = 1;
		pauseCanvas.enabled = false;
		paused = false;
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			Admob.Instance().removeBanner("defaultBanner");
			Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_RIGHT, 0,"defaultBanner");
		}
	}
	void normalTime()
	{
		Time.timeScale = 1;
	}
    public void NextButton()//win
    {
        Time.timeScale = 1;
        StartCoroutine(waitTwoSeconds());
        // openLevelList makes PlayScreen open its level list instead of the start canvas.
        Application.LoadLevel("PlayScreen1");
		openLevelList = true;

        #region sound_system
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
			AudioListener.volume = 1f;
        }
        #endregion
       
        // DestroyBackground is stored as 1, as MainMenu and YesBtn also do.
        PlayerPrefs.SetInt("DestroyBackground", 1);
        paused = false;
    }
    public void MainMenu()
    {
		paused = false;
        #region sound_system
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
			AudioListener.volume = 1f;
        }
        #endregion
        Time.timeScale = 1;
        StartCoroutine(waitTwoSeconds());
        PlayerPrefs.SetInt("DestroyBackground", 1);
        Application.LoadLevel("Loading");
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			// When an AdMob interstitial is ready, it is shown and the next one is loaded;
			// otherwise the StartApp splash is shown instead.
			if (Admob.Instance().isInterstitialReady()) 
			{
				Admob.Instance().showInterstitial();
				Admob.Instance().loadInterstitial();
				AdmobSplash = true;
			}
			else
			{
				StartApp.StartAppWrapper.init();
				StartApp.StartAppWrapper.showSplash();
			}
		}
    }
    public void YesBtn()
    {
		paused = false;
        #region sound_system
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        #endregion
        Time.timeScale = 1;
        StartCoroutine(waitTwoSeconds());

        PlayerPrefs.SetInt("DestroyBackground", 1);
        Application.LoadLevel("PlayScreen1");
		AudioListener.volume = 1f;
    }
    /// <summary>
    /// Turns volume and time back up but leaves paused and every canvas unchanged.
    /// </summary>
    public void NoBtn()
    {
        #region sound_system
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        #endregion
        StartCoroutine(waitTwoSeconds());
		AudioListener.volume = 1f;
        Time.timeScale = 1;
    }
	
}
