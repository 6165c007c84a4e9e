/*
 * Turns this object toward tagged targets and plays a pull animation. plantpulll sets the Animator
 * bool plant1, clears it 1 s later and calls lookat. lookat yaws the object toward the nearest
 * pullplant object and then toward the nearest plantcut object, so when both exist the plantcut
 * turn is the one that stays.
 */
using UnityEngine;

public class lookats : MonoBehaviour {
    public GameObject CubeArrow;
    private Animator animator;
    public static lookats instance;
	// Use this for initialization
	void Start () {
       
    }
    void Awake()
    {
        // Other scripts reach this through lookats.instance, so the last instance to wake wins.
        instance = this;
        animator = GetComponent<Animator>();
    }
    public void plantpulll()
    {
        animator.SetBool("plant1", true);
        Invoke("plantoff", 1f);
        lookat();
    }
    void plantoff()
    {
        animator.SetBool("plant1", false);
    }
    public void lookat()
    {
        // FindWithTag returns null when no active object has the tag, and then this search is
        // skipped.
        if (GameObject.FindWithTag("pullplant") != null)
        {
            GameObject[] gos = GameObject.FindGameObjectsWithTag("pullplant");
            float distance = Mathf.Infinity;
            Vector3 position = transform.position;
            foreach (GameObject go in gos)
            {
                Vector3 diff = go.transform.position - position;
                // Squared distances sort the same as distances, so no square root is needed.
                float curDistance = diff.sqrMagnitude;
                if (curDistance < distance)
                {
                    distance = curDistance;
                    Vector3 targetDir = go.transform.position - transform.position;
                    // Zeroing y keeps the turn around the vertical axis, so the object does not
                    // tilt toward higher or lower targets.
                    targetDir.y = 0.0f;
                    // The vehicle turns only when a nearer object is found, so the nearest one gets
                    // the last, whole turn.
                    transform.rotation = Quaternion.LookRotation(targetDir);
                }
            }

        }
        if (GameObject.FindWithTag("plantcut") != null)
        {
            GameObject[] gos = GameObject.FindGameObjectsWithTag("plantcut");
            float distance = Mathf.Infinity;
            Vector3 position = transform.position;
            foreach (GameObject go in gos)
            {
                Vector3 diff = go.transform.position - position;
                float curDistance = diff.sqrMagnitude;
                if (curDistance < distance)
                {
                    distance = curDistance;
                    Vector3 targetDir = go.transform.position - transform.position;
                    targetDir.y = 0.0f;
                    transform.rotation = Quaternion.LookRotation(targetDir);
                }
            }

        }
    }
    // Update is called once per frame
    void LateUpdate () {
		
	}
}
