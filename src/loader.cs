using UnityEngine;
using System.Xml.Serialization;
using UnityEngine.UI;

public class loader : MonoBehaviour
{
    public GameObject rock1;
    public GameObject rock2;
    public GameObject rock3;
    public GamePoint a;
    public GamePoint b;
    public GameObject clay;
    public bool roc1 = true;
    public bool roc2;
    public bool roc3;
    public GameObject machine;
    public GameObject machinecam;
    public GameObject crancontrol;
    public GameObject machinebefore;
    public GameObject rcccanvas;
    public GameObject krncam;
    void Start()
    {
    }

    void OnTriggerEnter(Collider other)
    {
    }

    /// <summary>
    /// Switches from crane to driving: shows the machine with its camera and canvas, and hides the
    /// crane controls and crane camera.
    /// </summary>
    void load()
    {
        machine.SetActive(true);
        machinecam.SetActive(true);
        crancontrol.SetActive(false);
        rcccanvas.SetActive(true);
        machinebefore.SetActive(false);
        krncam.SetActive(false);
        // Clears both turn flags and stops the motor sound; needs a crancon2 that has run Awake,
        // or instance is null.
        crancon2.instance.rightfalse();
        crancon2.instance.leftfalse();
    }

    // Update is called once per frame
    void Update()
    {
    }
}
