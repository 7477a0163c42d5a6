/*
 * Moves toward target until killed by two hits. If it reaches the target first, the game pauses
 * and the fail panel is shown. Death also pauses the game and shows the same panel.
 */
using UnityEngine;

public class movel1 : MonoBehaviour {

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
		transform.position=Vector3.MoveTowards(transform.position,target.transform.position,3f*Time.deltaTime);
		}
		// This check runs even after death. A dead character no longer moves, so it only matches
		// if it died at the target.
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
		// run is queued on every hit, the killing one included. dead sets the death bool
		// afterwards at the same delay.
		Invoke ("run",0.5f);
		// Only the second hit matches, so later hits never queue dead again.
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
		// Halves the animator's playback speed for the death animation.
		l3.speed=0.5f;
		l3.SetBool ("walk",false);
		l3.SetBool ("hit",false);
		l3.SetBool ("run",false);
		l3.SetBool ("death",true);
		fail.SetActive (true);
		Time.timeScale = 0f;
	}
	public void restart()
	{
		Application.LoadLevel ("level5gameplay");
	}
	public void main()
	{
		Application.LoadLevel ("Menu");
	}
	
}
