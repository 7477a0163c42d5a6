/*
 * Same approach-and-hit behaviour as movel1, for a second character in the level that movel3 runs.
 * Its death does not end the level. Instead it adds one to the shared movel3.deadcount, and movel3
 * checks that count for success.
 */
using UnityEngine;

public class movel2 : MonoBehaviour {

	
	public GameObject target;
	public bool hit;
	public bool shoot;
	public int count;
	public Animator l3;
	public bool isdead;
	public GameObject fail;
	// Use this for initialization
	void Start () {
		
		Time.timeScale = 1f;
		hit = false;
		count = 0;
		isdead = false;
		fail.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		if(!hit && !isdead)
		{
		// Only the fail path depends on reaching the target. hit is checked here but is never set
		// to true in this class.
		transform.position=Vector3.MoveTowards(transform.position,target.transform.position,3f*Time.deltaTime);
		}
		if (transform.position == target.transform.position)
		{
			Time.timeScale = 0f;
			fail.SetActive (true);
		}
	}
	public void gethit1()
	{
		count ++;
		l3.SetBool ("walk",false);
		l3.SetBool ("hit",true);
		l3.SetBool ("run",false);
		l3.SetBool ("death",false);
		Invoke ("run",0.5f);
		// The second hit kills; dead runs 0.5 s later and only then is the death counted.
		if (count==2) 
		{
			isdead=true;
			Invoke("dead",0.5f);
		}
	}
	public void run()
	{
		l3.SetBool ("hit",false);
		l3.SetBool ("walk",false);
		l3.SetBool ("run",true);
		l3.SetBool ("death",false);
	}
	public void dead()
	{
		// movel3 shows the success panel when this counter reaches 2.
		movel3.deadcount++;
		l3.speed=0.5f;
		l3.SetBool ("walk",false);
		l3.SetBool ("hit",false);
		l3.SetBool ("run",false);
		l3.SetBool ("death",true);
	}
}
