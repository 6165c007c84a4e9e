using UnityEngine;

public class instructionscript : MonoBehaviour {
    public GameObject[] a;
    /// <summary>
    /// This flag is static, so it survives scene reloads. The instructions show once per session,
    /// and level 3 resets the flag.
    /// </summary>
    public static bool seen = false;
	// Use this for initialization
	void Start () {
        if (PlayerPrefs.GetInt("LevelNumber") == 3)
        {
            seen = false;
        }
        if (seen)
        {
            a[0].SetActive(false);
            a[1].SetActive(false);
            a[2].SetActive(false);
        }
    }
    public void cli()
    {
        a[0].SetActive(false);
        a[1].SetActive(false);
        a[2].SetActive(false);
        seen = true;

    }
    // Update is called once per frame
    void Update () {
        // While seen is false, the three objects are switched back on every frame. Only cli hides
        // them for good, and a needs at least three elements.
        if (!seen)
        {
            a[0].SetActive(true);
            a[1].SetActive(true);
            a[2].SetActive(true);
        }
    }
}
