/*
 * Runs this lion at 5 units per second toward the object tagged Respawn, found when it is enabled,
 * until the second gethit1 call marks it dead. 0.5 seconds later, dead plays the death animation
 * and adds to the static count, and one second after that the object is destroyed.
 */
using UnityEngine;

public class l6movelion: MonoBehaviour {
	public GameObject target;

	public static int count=0;
	
	public bool hit;
	public bool isdead;
	public Animator l3;
	public int coun;

	void OnEnable () {

		// count is static, so enabling any instance resets the tally for all of them.
		count = 0;
		target = GameObject.FindGameObjectWithTag("Respawn");
		isdead = false;
		hit = false;
		

	}
	
	// Update is called once per frame
	void Update () {
		if (!isdead) {
			transform.LookAt (target.transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target.transform.position, 5*Time.deltaTime);
		}
	}

	public void gethit1 () {
		coun++;
		if (!isdead) {
			l3.SetBool ("walk", false);
			l3.SetBool ("hit", true);
			l3.SetBool ("run", false);
			l3.SetBool ("death", false);
			Invoke ("run", 0.3f);
		}

				if(coun==2)
		{
			isdead=true;
			Invoke("dead",0.5f);
		}
		
	}

	public void dead()
	{
		count++;
		l3.SetBool ("walk", false);
		l3.SetBool ("hit", false);
		l3.SetBool ("run", false);
		l3.SetBool ("death", true);
		Invoke ("des", 1);

	}
	public void des () {
		Destroy(this.gameObject);
	}
	public void run () {
		l3.SetBool ("hit", false);
		l3.SetBool ("walk", false);
		l3.SetBool ("run", true);
		l3.SetBool ("death", false);
	}

}
