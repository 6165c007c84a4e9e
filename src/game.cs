/*
 * When this object's trigger meets a collider tagged parkingtag, hides RccCanvas and shows the end
 * canvas in its win state. It then slows time almost to a stop and advances the saved LevelNumber.
 */
using UnityEngine;
using System.Xml.Serialization;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class game : MonoBehaviour
{
    public Canvas RccCanvas;
    public Canvas EndCanvas;
    public GameObject tryBtn, nextBtn;
    public GameObject imageFailed, imageComplete;
    private bool Ads;
    

    // Use this for initialization
    void Start()
    {
        Ads = false;
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "parkingtag")
        {
            RccCanvas.enabled = false;
            WinCan();
        }
    }

    void EndCan()
    {
        EndCanvas.enabled = true;
        tryBtn.SetActive(true);
        nextBtn.SetActive(false);
        imageFailed.SetActive(true);
        imageComplete.SetActive(false);
        print("lossgame");
    }
    void WinCan()
    {
        EndCanvas.enabled = true;
        tryBtn.SetActive(false);
        nextBtn.SetActive(true);
        imageFailed.SetActive(false);
        imageComplete.SetActive(true);
        print("win");
        // A scale of 0.0001 keeps time barely moving; it stays that way until other code sets
        // timeScale again.
        Time.timeScale = 0.0001f;
        // Caps the level at 20: 5 becomes 6, while 20 stays 20.
        if (PlayerPrefs.GetInt("LevelNumber") < 20)
        {
            PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber") + 1);
        }
    }
    void Update()
    {

    }
}
