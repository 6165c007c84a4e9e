using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Xml.Serialization;
using UnityEngine.UI;

public class jackscrpt : MonoBehaviour
{
    public brdgcons a;
    Animator animator;
    public GameObject jeck1, jeck12, jeck13, jeckcube, jeckcube2;
    Animation jackAnimation;
    public static jackscrpt instance;

    void Start()
    {
        animator = GetComponent<Animator>();
        jackAnimation = GetComponent<Animation>();
    }
    void Awake()
    {
        instance = this;
    }

    public void Anim()
    {
        // Negative speed plays "Take 001" in reverse from its end; needs an Animation with that
        // clip on this object.
        jackAnimation["Take 001"].speed = -1;
        jackAnimation["Take 001"].time = jackAnimation["Take 001"].length;
        jackAnimation.Play();
        print("control");
    }
    public void jeckof()
    {
        animator.SetBool("jeckoff", true);
    }

    /// <summary>
    /// jackUp and mainforOn run by name through Invoke after 2 seconds, so renaming them breaks those
    /// calls without an error.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "jack")
        {
            animator.SetBool("jeckani", true);
            a.scndjack();
            Invoke("jackUp", 2);
        }
        if (other.gameObject.tag == "jack2")
        {
            Invoke("mainforOn", 2);
            jeck13.SetActive(true);
            jeck1.SetActive(false);
            jeckcube2.SetActive(true);
            a.scndjack();
            // Hiding the "jack2" object keeps it from firing this trigger again; "jack" objects
            // stay active.
            other.gameObject.SetActive(false);
        }
    }
    void mainforOn()
    {
        a.mainfor.SetActive(true);
    }
    IEnumerator wait1()
    {
        yield return new WaitForSeconds(1);
    }
    void jackUp()
    {
        a.mainfor.SetActive(true);
        jeck12.SetActive(true);
        jeck1.SetActive(false);
        jeckcube.SetActive(true);
    }
    // Update is called once per frame
    void Update()
    {

    }
}
