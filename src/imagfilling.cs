using UnityEngine;
using System.Xml.Serialization;
using UnityEngine.UI;

public class imagfilling : MonoBehaviour
{
    public Image img1;
    public Image img2;
    public static imagfilling instance;
    public static bool filled;
    void Start()
    {
        img1.fillAmount = 0;
        img2.fillAmount = 0;
    }

    void Awake()
    {
        instance = this;
    }

    // Update is called once per frame
    void Update()
    {
        if (img1.fillAmount < 1)
        {
            // At 1.6 per second, each image fills in about 0.6 seconds.
            img1.fillAmount += Time.deltaTime * 0.8f * 2;
        }
        // Image clamps fillAmount to 1, so this equality holds once img1 is full; img2 starts
        // filling only then.
        if (img1.fillAmount == 1 && img2.fillAmount < 1)
        {
            img2.fillAmount += Time.deltaTime * 0.8f * 2;
        }
        if (img2.fillAmount == 1)
        {
            // Nothing here sets filled back to false, and as a static it outlives this object.
            filled = true;
        }
    }
}
