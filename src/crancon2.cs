/*
 * Turns X about its local up axis at 10 degrees per second while the right or left flag is set,
 * playing v1 during the turn. The public methods set and clear the flags, and clearing one stops
 * the sound.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using System.Xml.Serialization;

public class crancon2 : MonoBehaviour
{
    public GameObject X;
    public bool right, left;
    /// <summary>
    /// Set in Awake, so other scripts can reach it before any Start runs.
    /// </summary>
    public static crancon2 instance;
    public  AudioSource v1;

    void Start()
    {
        right = false;
        left = false;
    }
    private void Awake()
    {
        instance = this;
    }
    public void right1()
    {
        right = true;
    }
    public void left1()
    {
        left = true;

    }
    public void rightfalse()
    {
        // Stop runs even if the other flag is still set; Update then restarts v1 on the next
        // frame.
        right = false;
        v1.Stop();
    }
    public void leftfalse()
    {
        left = false;
        v1.Stop();
    }
    void awake()
    {

    }


    // Update is called once per frame
    void Update()
    {
        if (right)
        {
            X.transform.Rotate(Vector3.up * Time.deltaTime * 10);
            if(!v1.isPlaying)
            {
                v1.Play();
            }
        }
        // With both flags set, the two turns cancel out but the sound keeps playing.
        if (left)
        {
            X.transform.Rotate(Vector3.down * Time.deltaTime * 10);
            if (!v1.isPlaying)
            {
                v1.Play();
            }
        }
    }
}
