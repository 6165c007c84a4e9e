using UnityEngine;

public class instructionscript : MonoBehaviour {
    public GameObject[] a;
    /// <summary>
    /// This flag is static, so it survives scene reloads. The instructions show once per session,
    /// and level 3 resets the flag.
    /// </summary>
    public static bool ins = false;
	// Use this for initialization
	void Start () {
        if (PlayerPrefs.GetInt("LevelNumber") == 3)
        {
            ins = false;
        }
        if (ins)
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
        ins = true;

    }
    // Update is called once per frame
    void Update () {
        // While ins is false, the three objects are switched back on every frame. Only cli hides
        // them for good, and a needs at least three elements.
        if (!ins)
        {
            a[0].SetActive(true);
            a[1].SetActive(true);
            a[2].SetActive(true);
        }
    }
}
