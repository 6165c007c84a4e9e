using UnityEngine;

public class plantanicon : MonoBehaviour {
	Animator animator;
	public static plantanicon instance;
	public AudioSource a;
	// Use this for initialization
	void Start () {
	
	}
	void Awake(){ 
		instance = this;

	}
	/// <summary>
	/// Plays the put-down animation, then after 0.6 s resets the flag and plays the sound.
	/// </summary>
	public void planting(){
		animator = GetComponent<Animator> ();
		animator.SetBool ("plantput",true);
		Invoke ("plantoff",0.6f);
	}
	void plantoff(){
		animator.SetBool ("plantput",false);
		a.Play ();
	}
	// Update is called once per frame
	void Update () {
	
	}
}
