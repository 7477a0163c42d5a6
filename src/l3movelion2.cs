/*
 * Walks this lion toward target1 at 2 units per second, or at 4 once a hit has set isrun. On
 * reaching that point it switches to the attack animation and closes on the player at 3 units per
 * second. If it reaches the player alive, fail hides the player and shows the fail panel. Two
 * gethit1 calls mark it dead and queue dead, which plays the death animation, shows blood and
 * increments movelion3.deadcount unless noblood is set.
 */
using UnityEngine;

public class l3movelion2 : MonoBehaviour {

	public GameObject target1;
	public Animator l3;
	public int count;
	public bool isrun;
	public bool isdead;
	public bool attack;
	public GameObject blood;
	public GameObject player;
	public GameObject failpanel;
	public bool noblood;

	// Use this for initialization
	void Start () {
		player.SetActive(true);
		isrun = false;
		count = 0;
		isdead = false;
		blood.SetActive (false);
		attack = false;
		failpanel.SetActive (false);
		noblood = false;
	}
	
	// Update is called once per frame
	void Update () {

		if (!isrun && !isdead) {
			transform.LookAt (target1.transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target1.transform.position, 2 * Time.deltaTime);
		}
		if (isrun && !isdead && !attack) {
			transform.LookAt (target1.transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target1.transform.position, 4 * Time.deltaTime);
		}

		// attack is set here and never cleared after Start, so once the lion has stood on target1
		// it keeps chasing the player.
		if (transform.position == target1.transform.position) {
			attack = true;
		}

		if (attack && !isdead) {
			l3.speed = 1;
			l3.SetBool ("walk", false);
			l3.SetBool ("hit", false);
			l3.SetBool ("run", false);
			l3.SetBool ("attack",true);
			transform.LookAt(player.transform.position);
			transform.position = Vector3.MoveTowards(transform.position, player.transform.position, 3*Time.deltaTime);
		}
		if (transform.position == player.transform.position) {
			if(!isdead)
			{
			  Invoke("fail",0);
			}
			// When the lion is already dead on the player's position, noblood makes this dead call
			// and any pending one skip the animation, the blood and the counter.
			if(isdead)
			{
				noblood=true;
				Invoke("dead",0.3f);
			}
		}

	}
	public void fail()
	{
		if (!failpanel.activeSelf) {
			player.SetActive (false);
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
			Invoke ("run", 0.5f);
		}
		
		// For example, the first hit makes count 1 and only plays the hit animation; the second
		// makes count 2 and queues dead, and any later hit changes nothing because isdead is
		// already true.
		if(count==2)
		{
			isdead=true;
			Invoke("dead",0.5f);
		}
		
	}
	
	public void dead () {
		
		
		
		if(!noblood)
		{
			l3.speed=0.5f;
			l3.SetBool ("walk", false);
			l3.SetBool ("hit", false);
			l3.SetBool ("run", false);
	    l3.SetBool ("death", true);
			movelion3.deadcount++;
			blood.SetActive(true);
		}
		
		
	}
	public void run () {
		l3.SetBool ("hit", false);
		l3.SetBool ("walk", false);
		l3.SetBool ("run", true);
	 l3.SetBool ("death", false);
		isrun=true;
	}
	

}
