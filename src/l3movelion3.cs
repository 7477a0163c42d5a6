/*
 * Walks this lion toward target1 at 2 units per second, or at 3 once run has set isrun, and shows
 * the fail panel once when it arrives there. The second gethit1 call marks it dead, which stops
 * the movement. 0.5 seconds later, dead plays the death animation, shows blood and increments
 * movelion3.deadcount.
 */
using UnityEngine;

public class l3movelion3: MonoBehaviour {


	public GameObject target1;
	public Animator l3;
	public int count;
	public bool isrun;
	public bool isdead;
	public GameObject blood;
	public GameObject failpanel;
	public GameObject player;

	// Use this for initialization
	void Start () {
	
		isrun = false;
		count = 0;
		isdead = false;
		blood.SetActive (false);


	}
	
	// Update is called once per frame
	void Update () {
		if (!isrun && !isdead) {
			transform.LookAt (target1.transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target1.transform.position, 2 * Time.deltaTime);
		}
		
		if (isrun && !isdead) {
			transform.LookAt (target1.transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target1.transform.position, 3 * Time.deltaTime);
			
		}

		// Checked even when dead, so a lion that stops exactly on target1 still triggers failure;
		// fail shows its panel and ad once.
		if (transform.position == target1.transform.position) {
			Invoke("fail",0);
		}
	}
	public void fail()
	{
		if (!failpanel.activeSelf) {
			failpanel.SetActive (true);
			AndroidUnity.Instance.ShowAd();
		}
	}
	public void gethit1 () {
		count++;
		if (!isdead) {
			l3.SetBool ("walk", false);
			l3.SetBool ("hit", true);
			l3.SetBool ("run", false);
			 l3.SetBool ("death", false);
			// isrun only turns true when run fires 0.5 seconds later, so the lion keeps its
			// walking speed until then.
			Invoke ("run", 0.5f);
		}
		
		// count is compared with 2 exactly, so only the second hit queues dead; a third hit finds
		// isdead true and does nothing.
		if(count==2)
		{
			isdead=true;
			Invoke("dead",0.5f);
		}
		
	}
	public void dead () {
		
		
		l3.speed=0.5f;
		l3.SetBool ("walk", false);
		l3.SetBool ("hit", false);
		l3.SetBool ("run", false);
	 l3.SetBool ("death", true);
		blood.SetActive(true);
		movelion3.deadcount++;
	}
	public void run () {
		l3.SetBool ("hit", false);
		l3.SetBool ("walk", false);
		l3.SetBool ("run", true);
	 l3.SetBool ("death", false);
		isrun=true;
	}
	public void gethit2 () {
		
		
		
	}
	public void gethit3 () {
		
		
		
	}
	
}
