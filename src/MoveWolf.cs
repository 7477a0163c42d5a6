/*
 * Walks the object toward wolf2tar at speed units per second while it faces wolf1cube. A bullet
 * trigger switches wolf1's animator to its hit state one second later. target2 cancels every
 * pending Invoke on this component, which drops a hit that has not played yet.
 */
using UnityEngine;

public class MoveWolf : MonoBehaviour {
    public GameObject wolf2tar;
    public Transform wolf1cube, wolf2cube;
    public GameObject targetcubecenter;
    public Vector3 wolf1currentposition,wolf2currentposition;
    public float speed;
    public Animator wolf1, wolf2;
    public Transform centercube;
    public bool wolf1die;
    public GameObject wolfff;
	// Use this for initialization
	void Start () {
        wolf1die = false;
        // Records wolf2's starting position, then sets wolf1 to walk with all its other flags
        // cleared.
        wolf2currentposition = wolf2.transform.position;
        wolf1.SetBool("idle", false);
        wolf1.SetBool("death", false);
        wolf1.SetBool("howl", false);
        wolf1.SetBool("gethit", false);
        wolf1.SetBool("run", false);
        wolf1.SetBool("walk", true);
    }

        // movement wolf1
    void Update () {
        
        float step = speed * Time.deltaTime;



            // The look target and the move target differ, so the object can travel sideways or
            // backward relative to the way it faces.
            transform.LookAt(wolf1cube);
            transform.position = Vector3.MoveTowards(transform.position, wolf2tar.transform.position, step);

      
	}

    // get dead 
    public void OnTriggerEnter(Collider col)
    {
        if (col.transform.tag == "bullet")
        {
            wolf1die = true;
            Invoke("gethit", 1);
        }
    }
    public void gethit()
    {
        wolf1.SetBool("walk", false);
        wolf1.SetBool("gethit", true);
        wolf1.SetBool("idle", false);
        wolf1.SetBool("death", false);
        wolf1.SetBool("howl", false);
        wolf1.SetBool("run", false);
        wolf1.SetBool("runbite", false);
       
        wolf1.SetBool("death", false);
    }
    public void target2()
    {
        CancelInvoke();
    }
}
