/*
 * Runs one level for the player's vehicle: it counts lives, drops HUD stars as the shared timer
 * manage.manageobject.timer falls, and ends the run through EndCan on time-out, on losing the last
 * life or on end-tagged contacts. EndCanWin scores a finish. If a life is left, it saves stars
 * under a per-level key, advances LevelNumber, then shows the success panel and, 3 s later, the
 * shared end canvas through WinCan. EndCan and WinCan both pause through PauseSetting.paused and
 * mute the AudioListener, then try ads 0.6 s later unless ADSUNLOCK is set. reward12 is started by
 * a rewarded-ad flag polled in Update. It lifts that pause, moves each active one of hall and thir
 * back to the last reward trigger, and refills timer, lives and stars.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using admob;
using Heyzap;
using UnityEngine.Advertisements;
using StartApp;

public class GamePoint : MonoBehaviour
{
    public Canvas EndCanvas;
    public Canvas MOBILE,rcc;
    /// <summary>
    /// Lives left, set to 3 in Start and again by reward12. Each contact with an Object-tagged body
    /// takes one, and a run counts as lost only below zero: at 3, 2, 1 and 0 play goes on, and the
    /// fourth hit gives -1.
    /// </summary>
    int live;
    int StarNumber;
    Renderer rendering;
    public Text timing;
    int minutes;
    int seconds;
    bool hidden;
    public GameObject tryBtn;
    public GameObject nextBtn;
    public GameObject imageFailed;
    public GameObject imageComplete;
    public Image ImageSld;
    public Text TextSld;
    public Image star1;
    public Image star2;
    public Image star3;

    public GameObject partic;
    public GameObject badMoveTxt;
    public GameObject badmv;
    /// <summary>
    /// Set once endcanadd or winad has tried an interstitial, so later end screens in the same
    /// scene skip that attempt; Start clears it.
    /// </summary>
    bool Ads;
    public GameObject rcccan;
    void Awake()
    {
        game = this;

    }

    /// <summary>
    /// Static handle for other scripts, set in Awake so it exists before any Start runs.
    /// </summary>
    public static GamePoint game;
    public GameObject water,spray;
    // Use this for initialization
    void Start()
    {
        // An ADSUNLOCK of 0 means ads are on. The old defaultBanner is removed before a small one
        // is shown under the same name.
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            Admob.Instance().removeBanner("defaultBanner");
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_RIGHT, 0, "defaultBanner");
        }
        Invoke("canvason", 2f);
        print("leeeeeeee" + PlayerPrefs.GetInt("LevelNumber"));
        live = 3;
        badMoveTxt.SetActive(false);
        Ads = false;

    }
    void canvason()
    {
    }
    public GameObject particle1, hallmachine,succespanel;
    // Update is called once per frame
    void Update()
    {
        // On levels 1, 7, 13 and 19, while hallmachine is active, particle1 follows the vehicle
        // speed with a gap: above 2 it turns on, below 1 off, and in between, say at 1.5, it keeps
        // its last state.
        if (hallmachine.activeInHierarchy)
        {
            if (PlayerPrefs.GetInt("LevelNumber") == 1 || PlayerPrefs.GetInt("LevelNumber") == 7 || PlayerPrefs.GetInt("LevelNumber") == 13 || PlayerPrefs.GetInt("LevelNumber") == 19)
            {
                if (gameObject.GetComponent<RCC_CarControllerV3>().speed > 2)
                {
                    particle1.SetActive(true);
                }
                if (gameObject.GetComponent<RCC_CarControllerV3>().speed < 1)
                {
                    particle1.SetActive(false);
                }
            }
        
        }
        // The static flag is cleared right after reward12, so one reward restores the run once and
        // not on every frame.
        if (UnityAdsRewardedButton.rewarded)
        {
            Admob.Instance().removeBanner("defaultBanner");
            reward12();
            UnityAdsRewardedButton.rewarded = false;
        }
        // Keeps unloadblocks.unloaded within 0 to 3: a count of 4 is set back to 0.
        if (unloadblocks.unloaded > 3)
        {
            unloadblocks.unloaded = 0;
        }

        // Stars go out as the timer falls: below 30 the third, below 15 the second, and at exactly
        // 0 the first.
        if (manage.manageobject.timer < 30)
        {
            star3.enabled = false;
        }
        if (manage.manageobject.timer < 15)
        {
            star2.enabled = false;
        }
        if (manage.manageobject.timer == 0)
        {
            star1.enabled = false;
        }
        // EndCan is called on every frame while the timer stays at or below 0; Ads keeps the
        // repeated endcanadd calls from showing another interstitial.
        if (manage.manageobject.timer <= 0)
        {
            EndCan();
        }
    }
    void OnCollisionEnter(Collision other)
    {

        if (other.gameObject.tag == "Object")
        {
            if (PlayerPrefs.GetInt("SoundOnOff") == 0)
            {
            }
            live--;

            // The loss screen comes 2 s after the hit that takes live below zero; each further hit
            // schedules another call.
            if (live < 0)
            {
                Invoke("EndCan", 2);
            }
        }
        else if (other.gameObject.tag == "gameend")
        {
            // A gameend collision ends the run 1 s later, however many lives are left.
            Invoke("EndCan", 1f);

        }
    }
    void badmov()
    {
        badMoveTxt.SetActive(false);
        badmv.SetActive(false);
    }

    public void EndCan()
    {
        // paused keeps the sound off until reward12 or a button of the end screen lifts it.
        AudioListener.volume = 0;
        PauseSetting.paused = true;
        // Fail layout: the shared end canvas with the failed image, and the mobile controls
        // hidden; rcccan is left as it is, unlike in WinCan.
        EndCanvas.enabled = true;
        imageFailed.SetActive(true);
        imageComplete.SetActive(false);
        MOBILE.enabled = false;
        Invoke("endcanadd", 0.6f);
    }
    /// <summary>
    /// Tries interstitials in a fixed order, Heyzap, then Unity Ads, then AdMob, showing the first
    /// that is ready, and then the medium-rectangle banner top right.
    /// </summary>
    void endcanadd()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            if (!Ads)
            { 
                if (HZInterstitialAd.IsAvailable())
                {
                    HZInterstitialAd.fetch();
                    HZInterstitialAd.show();
                }
                else if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                }
                else if (Admob.Instance().isInterstitialReady())
                {
                    Admob.Instance().showInterstitial();
                    // Another AdMob interstitial is requested after showing, so the next end
                    // screen can have one ready.
                    Admob.Instance().loadInterstitial();
                }
                Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_RIGHT, 0, "defaultBanner");
                Ads = true;
            }
        }
    }
    public void WinCan()
    {

        AudioListener.volume = 0;
        PauseSetting.paused = true;
        EndCanvas.enabled = true;
        imageFailed.SetActive(false);
        imageComplete.SetActive(true);
        rcccan.SetActive(false);
        MOBILE.enabled = false;
        Invoke("winad", 0.6f);
    }
    /// <summary>
    /// Unlike endcanadd, the banner is shown before the Ads check, so it comes on every call, and
    /// Heyzap is not tried; when neither Unity Ads nor AdMob is ready, the StartApp ad is loaded
    /// and shown.
    /// </summary>
    void winad()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_RIGHT, 0, "defaultBanner");
            if (!Ads)
            {
                if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                }
                else if (Admob.Instance().isInterstitialReady())
                {
                    Admob.Instance().showInterstitial();
                    Admob.Instance().loadInterstitial();
                }
                else
                {
                    StartApp.StartAppWrapper.loadAd();
                    StartApp.StartAppWrapper.showAd();
                }
                Ads = true;
            }
        }
    }
    void showSuccess()
    {
        succespanel.SetActive(true);
    }
    /// <summary>
    /// Handles reaching the finish: it stops the controls and slis counting, picks stars from the
    /// remaining time, and either records a win or, with no life left, schedules the loss screen.
    /// </summary>
    public void EndCanWin()
    {
        rcc.enabled = false;
        MOBILE.enabled = false;
        slis.counting = false;
        print("sfsdfsdfsdfsdfsdfsdfsdfsdfsdfsdfsdfsd");

        // The stars saved are those the HUD shows: 30 s or more left gives 3, 15 s or more gives 2,
        // and less gives 1.
        if (manage.manageobject.timer >= 30)
        {
            StarNumber = 3;
        }

        if (manage.manageobject.timer >= 15 && manage.manageobject.timer < 30)
        {
            StarNumber = 2;
        }
        if (manage.manageobject.timer < 15)
        {
            StarNumber = 1;
        }

        if (live >= 0)
        {
            // Stars are stored under "L<n>Star" for levels 1–26, only for a run with a life left.
            // This must happen before LevelNumber is advanced below.
            if (PlayerPrefs.GetInt("LevelNumber") == 1)
            {
                PlayerPrefs.SetInt("L1Star", StarNumber);
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 2)
            {
                PlayerPrefs.SetInt("L2Star", StarNumber);
                print("L2Star   " + PlayerPrefs.GetInt("L2Star"));
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 3)
            {

                PlayerPrefs.SetInt("L3Star", StarNumber);
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 4)
            {

                PlayerPrefs.SetInt("L4Star", StarNumber);
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 5)
            {

                PlayerPrefs.SetInt("L5Star", StarNumber);
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 6)
            {
                PlayerPrefs.SetInt("L6Star", StarNumber);

            }
            if (PlayerPrefs.GetInt("LevelNumber") == 7)
            {

                PlayerPrefs.SetInt("L7Star", StarNumber);
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 8)
            {
                PlayerPrefs.SetInt("L8Star", StarNumber);

            }
            if (PlayerPrefs.GetInt("LevelNumber") == 9)
            {

                PlayerPrefs.SetInt("L9Star", StarNumber);
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 10)
            {
                PlayerPrefs.SetInt("L10Star", StarNumber);
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 11)
            {
                PlayerPrefs.SetInt("L11Star", StarNumber);
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 12)
            {

                PlayerPrefs.SetInt("L12Star", StarNumber);
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 13)
            {
                PlayerPrefs.SetInt("L13Star", StarNumber);

            }
            if (PlayerPrefs.GetInt("LevelNumber") == 14)
            {
                PlayerPrefs.SetInt("L14Star", StarNumber);
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 15)
            {
                PlayerPrefs.SetInt("L15Star", StarNumber);
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 16)
            {
                PlayerPrefs.SetInt("L16Star", StarNumber);
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 17)
            {
                PlayerPrefs.SetInt("L17Star", StarNumber);
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 18)
            {
                PlayerPrefs.SetInt("L18Star", StarNumber);
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 19)
            {
                PlayerPrefs.SetInt("L19Star", StarNumber);
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 20)
            {
                PlayerPrefs.SetInt("L20Star", StarNumber);
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 21)
            {
                PlayerPrefs.SetInt("L21Star", StarNumber);
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 22)
            {
                PlayerPrefs.SetInt("L22Star", StarNumber);
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 23)
            {
                PlayerPrefs.SetInt("L23Star", StarNumber);
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 24)
            {
                PlayerPrefs.SetInt("L24Star", StarNumber);
            }

            if (PlayerPrefs.GetInt("LevelNumber") == 25)
            {
                PlayerPrefs.SetInt("L25Star", StarNumber);
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 26)
            {
                PlayerPrefs.SetInt("L26Star", StarNumber);
            }
            // Only levels below 24 advance, so finishing 23 sets LevelNumber to 24, while 24, 25
            // and 26 leave it where it is.
            if (PlayerPrefs.GetInt("LevelNumber") < 24)
            {
                PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber") + 1);
               
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 24)
            {
                
            }
            // The success panel appears after 1 s and the end canvas 3 s after that, at 4 s.
            Invoke("showSuccess", 1f);
            Invoke("WinCan", 4f);
        }
        else if (live < 0)
        {
            Invoke("EndCan", 2f);
        }
        // manage.manageobject.tim is cleared on both the win and the loss path.
        manage.manageobject.tim = false;
    }
    /// <summary>
    /// The water and spray effects stay on only while the vehicle is inside a zone with that tag.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "water")
        {
            water.SetActive(false);
        }
        if (other.gameObject.tag == "spray")
        {
            spray.SetActive(false);
        }
    }
    public GameObject hall,thir;
    public Vector3 trailVectorPosition, trailVectorrotation;
    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "gameend")
        {
            Invoke("EndCan", 1f);
        }
        if (other.gameObject.tag == "waterend")
        {
            Invoke("EndCan", 1f);
        }
        else if (other.gameObject.tag == "reward")
        {
            // Records the reward trigger's pose as the checkpoint reward12 moves hall or thir back
            // to.
            trailVectorPosition = other.gameObject.transform.position;
            trailVectorrotation = other.gameObject.transform.eulerAngles;
            Debug.Log(trailVectorPosition);

        }
        else if (other.gameObject.tag == "block")
        {
            // On levels 2, 8, 14 and 20, a block contact calls plantanicon.instance.planting.
            if (PlayerPrefs.GetInt("LevelNumber") == 2)
            {
                plantanicon.instance.planting();
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 8)
            {
                plantanicon.instance.planting();
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 14)
            {
                plantanicon.instance.planting();
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 20)
            {
                plantanicon.instance.planting();
            }
        }

        if (other.gameObject.tag == "water")
        {
            water.SetActive(true);
        }
        if (other.gameObject.tag == "spray")
        {
            spray.SetActive(true);
        }
    }

    void OnTriggerStay(Collider other)
    {

    }
    void lastLevel()
    {
        // Loads the PlayScreen1 scene by name.
        Application.LoadLevel("PlayScreen1");
    }
    public void reward12()
    {
        // Time.timeScale is set back to 1 before the run resumes.
        Time.timeScale = 1;
        EndCanvas.enabled = false;
        Admob.Instance().removeBanner("defaultBanner");
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            Admob.Instance().removeBanner("defaultBanner");
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_RIGHT, 0, "defaultBanner");
        }
        // An x of 0 is taken as no checkpoint yet, since the fields start as zero vectors; then
        // hall and thir stay where they are.
        if (trailVectorPosition.x != 0)
        {
            if (hall.activeInHierarchy)
            {
                hall.gameObject.transform.position = trailVectorPosition;
                hall.gameObject.transform.eulerAngles = trailVectorrotation;
                // Switching the object off and on makes Unity run its components' OnDisable and
                // OnEnable, after the new pose is set.
                hall.SetActive(false);
                hall.SetActive(true);
            }
            if (thir.activeInHierarchy)
            {
                thir.gameObject.transform.position = trailVectorPosition;
                thir.gameObject.transform.eulerAngles = trailVectorrotation;
                thir.SetActive(false);
                thir.SetActive(true);
            }
        }
        // Undoes the pause and mute set by EndCan and WinCan.
        PauseSetting.paused = false;
        AudioListener.volume = 1;
        // The continue restarts at 300 s, which is above 30, so a finish after it can still earn 3
        // stars. Lives and all three stars are restored as well.
        manage.manageobject.timer = 300;
        live = 3;
        star1.enabled = true;
        star2.enabled = true;
        star3.enabled = true;
    }
}
