/*
 * Plays and stops a cutter through the Animator bool pl and the cut AudioSource: cut11 clears pl
 * and starts the sound 2 s later if it is not already playing, and cutoff11 sets pl and stops the
 * sound.
 */
using UnityEngine;

public class cutterani : MonoBehaviour {
    private Animator animator;
    public static cutterani instance;
    public AudioSource cut;
    void Start()
    {
        animator = GetComponent<Animator>();
    }
    void Awake()
    {
        // Other scripts reach this through cutterani.instance, so the last instance to wake is the
        // one they get.
        instance = this;
        animator = GetComponent<Animator>();
    }
     public void cut11()
    {
        animator = GetComponent<Animator>();
        animator.SetBool("pl", false);
        Invoke("cutSoundOn", 2f);
    }
    private void cutSoundOn()
    {
        if (!cut.isPlaying)
        {
            cut.Play();
        }
    }
    private void cutSoundOff()
    {
        cut.Stop();
    }
    public void cutoff11()
    {
        animator = GetComponent<Animator>();
        animator.SetBool("pl", true);
        Invoke("cutSoundOff", 0f);
    }
    void Update () {
		
	}
}
