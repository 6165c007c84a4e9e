/*
 * Drives an Animator's "pus" bool and "Blend" float from the RCC dashboard speed. It also steps
 * the pitch of two audio sources by speed band while hall or seed is active. The static back flag,
 * set by stop and cleared by stopoff, suspends the speed-driven blend in Update.
 */
using UnityEngine;

public class pushingani : MonoBehaviour {
	Animator animator;
	public RCC_DashboardInputs inputs;
	public static bool back;
	Transform player;
	public AudioSource a;
	public AudioSource b;
    public GameObject hall;
    public GameObject seed;
	// Use this for initialization
	void Start () {
		
        if (this.hall.activeInHierarchy)
        {
            a.Play();
        }
        if (seed.activeInHierarchy)
        {
            b.Play();
        }
        animator = GetComponent<Animator> ();
		player = GameObject.FindWithTag ("Player").transform;
	}
	public void push(){
			animator.SetBool ("pus",true);
			animator.SetFloat ("Blend" , 0f );
		}
	public void pushing (){
 			animator.SetFloat ("Blend" , 1f );
	}
	public void pushoff (){
		animator.SetBool ("pus",false);
	}
	public void stop(){
		animator.SetFloat ("Blend" , -1.5f );
		back = true;
	}
	public void stopoff(){
		back = false;
	}
	// Update is called once per frame
	void Update () {
	

        if (this.hall.activeInHierarchy)
        {
            // Pitch steps by speed band, for example 1.5 km/h gives 0.7. Speeds in the gaps (0.5
            // to 1, exactly 1, 2 or 3, and 5 or more) keep the previous pitch.
            if (inputs.KMH < 0.5f)
            {
                a.pitch = 0.6f;
            }
            if (inputs.KMH > 1f && inputs.KMH < 2f)
            {
                a.pitch = 0.7f;

            }

            if (inputs.KMH > 2f && inputs.KMH < 3f)
            {
                a.pitch = 0.85f;

            }
            if (inputs.KMH > 3f && inputs.KMH < 5f)
            {
                a.pitch = 1f;
            }

    	}

        if (seed.activeInHierarchy)
        {
            // b stops only at exactly 0. It restarts once KMH rises above 0.3, with pitch stepping
            // from 2.4 to 2.7.
            if (inputs.KMH == 0)
            {
                b.Stop();
            }
            if (inputs.KMH > 0.3f && inputs.KMH < 1f)
            {
                if (!b.isPlaying)
                {
                    b.Play();
                }

                b.pitch = 2.4f;

            }

            if (inputs.KMH > 1f && inputs.KMH < 2f)
            {
                b.pitch = 2.5f;
                if (!b.isPlaying)
                {
                    b.Play();
                }

            }
            if (inputs.KMH > 2f && inputs.KMH < 3f)
            {
                b.pitch = 2.6f;
                if (!b.isPlaying)
                {
                    b.Play();
                }

            }
            if (inputs.KMH > 3f && inputs.KMH < 5f)
            {
                b.pitch = 2.7f;
                if (!b.isPlaying)
                {
                    b.Play();
                }
            }

        }
		if (!back) {
		
				if (inputs.KMH > 0.8f) {
                   
                    // Blend grows with speed: 2.5 km/h at timeScale 1 gives 0.5. Between 0.2 and
                    // 0.8 neither test matches, so the last blend value stays.
                    animator.SetFloat("Blend", (inputs.KMH / 5) * Time.timeScale);
				
				}

				if (inputs.KMH < 0.2f) {
                    
                    animator.SetFloat ("Blend" , 0 );
				}

		}
	}
}
