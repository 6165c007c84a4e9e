/*
 * Runs the menu scene: start, level, quit and loading canvases, a settings panel, a sound toggle
 * and store links, with each button method turning canvases on or off. Start sets the listener
 * volume to 1 and syncs the icons with "SoundOnOff". It opens the level list directly when
 * PauseSetting.openLevelList is set and then clears that flag, so later visits show the start
 * canvas. Sound choices here change only the stored value and the icons, and PauseSetting applies
 * them to the listener in the game scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayScreen : MonoBehaviour {

	public Canvas StartCanvas;
    public Canvas LevelCanvas;
    public Canvas QuitCanvas;
    public Canvas LoadingCanvas;
	public Canvas TruckCanvas;
    private static int SoundOnOff;
    public AudioSource button;
    public GameObject soundon;
    public GameObject soundoff;
		private static int winning;
    public GameObject SettingPanel;

	public GameObject startcanvas;
	public GameObject lvlcanvas;
	/// <summary>
	/// While true, Update turns the level panel back on every frame; Start resets it to false.
	/// </summary>
	public static bool winq;
	void Awake () {
		
	}
	void Start(){
		winq = false;
		if (AudioListener.volume != 1f) {
			AudioListener.volume = 1f;
		}
		SoundOnOff = 0;
		// Writes the key back with its own value, so an unset key is stored as 0 (sound on).
		PlayerPrefs.SetInt ("SoundOnOff", PlayerPrefs.GetInt ("SoundOnOff"));
		if (PlayerPrefs.GetInt("SoundOnOff") == 0)
		{
			soundon.SetActive(true);
			soundoff.SetActive(false);
		}
		else if (PlayerPrefs.GetInt("SoundOnOff") == 1)
		{
			soundon.SetActive(false);
			soundoff.SetActive(true);
		}

		// This flag is set by PauseSetting.NextButton. It is cleared here so it takes effect only
		// once.
		if (PauseSetting.openLevelList) {
			LevelCanvas.enabled = true;
			lvlcanvas.SetActive (true);
			PauseSetting.openLevelList = false;
		}
		else 
		{
			LoadingCanvas.enabled = false;
			StartCanvas.enabled = true;
			LevelCanvas.enabled = false;
			QuitCanvas.enabled = false;
		}
	}

	void Update()
	{
		if (winq) {
			lvlcanvas.SetActive (true);
		}
	}

    public void quite()
    {
		
        LoadingCanvas.enabled = false;
        StartCanvas.enabled = false;
        LevelCanvas.enabled = false;
        QuitCanvas.enabled = true;
    }

    /// <summary>
    /// Reads "winning": 0 or unset hides loading and shows the start canvas, 1 only hides loading,
    /// and any other value changes nothing.
    /// </summary>
    void closeLoading()
    {

        if (PlayerPrefs.GetInt("winning") == 0)
        {
            LoadingCanvas.enabled = false;
            StartCanvas.enabled = true;
        }
        if (PlayerPrefs.GetInt("winning") == 1)
        {
            LoadingCanvas.enabled = false;
        }
    }

    public void YesBtn()
    {
        #region sound_system
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        #endregion
        Application.Quit();
    }
    public void NoBtn()
    {
        #region sound_system
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        #endregion
        QuitCanvas.enabled = false;
        StartCanvas.enabled = true;
        LevelCanvas.enabled = false;

    }
    /// <summary>
    /// Hides the start screen in two ways: by disabling the Canvas component and by deactivating
    /// the startcanvas object.
    /// </summary>
    public void play()
    {
			#region sound_system
			if (PlayerPrefs.GetInt("SoundOnOff") == 0)
			{
				button.Play();
			}
			#endregion
			StartCanvas.enabled = false;
		startcanvas.SetActive (false);
    }
	public void TruckbackBtn()
	{
		#region sound_system
		if (PlayerPrefs.GetInt("SoundOnOff") == 0)
		{
			button.Play();
		}
		#endregion
		StartCanvas.enabled = true;
	}
	/// <summary>
	/// Disables only the level Canvas component, so the lvlcanvas object stays active.
	/// </summary>
	public void levelbackBtn()
	{
		#region sound_system
		if (PlayerPrefs.GetInt("SoundOnOff") == 0)
		{
			button.Play();
		}
		#endregion
		LevelCanvas.enabled = false;
	}

    public void Rate()
    {
        #region sound_system
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        #endregion
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.weed.farming.free.apps");

    }
    public void MoreGames()
    {
        #region sound_system
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        #endregion
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
    public void seting()
    {
        SettingPanel.SetActive(true);
    }
    public void setingback()
    {
        SettingPanel.SetActive(false);
    }
    /// <summary>
    /// Unlike PauseSetting.soud, this does not set AudioListener.volume; it stores the new choice
    /// and swaps the icons.
    /// </summary>
    public void soud()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            soundon.SetActive(false);
            soundoff.SetActive(true);
            PlayerPrefs.SetInt("SoundOnOff", 1);
        }
        else if (PlayerPrefs.GetInt("SoundOnOff") == 1)
        {
            button.Play();
            soundon.SetActive(true);
			soundoff.SetActive(false);
            PlayerPrefs.SetInt("SoundOnOff", 0);
        }
    }
}
