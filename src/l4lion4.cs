/*
 * Walks this lion from t1 to t2 to t3 at 1 unit per second, and while it heads for t3 it queues
 * failp, which freezes time and shows the fail panel. The first gethit call stops that walk, and a
 * second later run starts attack, a loop that re-invokes itself to reach t3 and then lunges toward
 * p_target. The second gethit calls dead, which cancels every pending invoke and adds to
 * l4lion3.deadcount.
 */
using UnityEngine;

public class l4lion4 : MonoBehaviour {


	public GameObject t1;
	public GameObject t2;
	public GameObject t3;
	public bool target1;
	public bool target2;
	public bool target3;
	public bool target4;

	public bool hit;
	int count;
	public Animator l;
	public GameObject p_target;
	public GameObject Player;
	public bool reach;
	public GameObject fail;
	// Use this for initialization
	void Start () {
		Time.timeScale=1;
		hit = false;
		target1 = false;
		target2 = false;
		target3 = false;
		target4 = false;
		reach = false;
		count = 0;
		fail.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	if (!hit) {
			if (!target1 && !target2) {
				transform.LookAt (t1.transform.position);
				transform.position = Vector3.MoveTowards (transform.position, t1.transform.position, 1 * Time.deltaTime);
			}
			if (target1 && !target2 ) {
				transform.LookAt (t2.transform.position);
				transform.position = Vector3.MoveTowards (transform.position, t2.transform.position, 1 * Time.deltaTime);
				
			}
			// This leg queues another failp on every frame, so the fail panel follows 1.5 seconds
			// after the lion starts toward t3 unless dead cancels it first.
			if (target1 && target2 ) {
				transform.LookAt (t3.transform.position);
				transform.position = Vector3.MoveTowards (transform.position, t3.transform.position, 1 * Time.deltaTime);
				Invoke("failp",1.5f);
			}
			if (transform.position == t1.transform.position) {
				target1 = true;
			}
			if (transform.position == t2.transform.position) {
				target2 = true;
			}





		}

		
	}
	public void gethit () {
		count++;
		if (count < 2) {
			hit = true;
			l.SetBool ("walk", false);
			l.SetBool ("hit", true);
			l.SetBool ("run", false);
			l.SetBool ("death", false);
			Invoke ("run", 1f);
		}
		
		if(count==2)
		{
			Invoke("dead",0);
		}
		
	}
	public void dead () {
		// Stops the attack loop and all queued failp calls, so a killed lion no longer moves or
		// fails the level.
		CancelInvoke ();
		l4lion3.deadcount++;
		
		
			l.SetBool ("attack", false);
			l.SetBool ("walk", false);
			l.SetBool ("hit", false);
			l.SetBool ("run", false);
			l.SetBool ("death", true);
		
	}
	public void run () {
		
		l.SetBool ("walk", false);
		l.SetBool ("hit", false);
		l.SetBool ("run", true);
		l.SetBool ("death", false);
		Invoke("attack",0);
		
	}

	 public void attack () {
		// Within 0.5 units of t3 the lion counts as arrived; reach then stays true and blocks the
		// walking step.
		if((transform.position-t3.transform.position).magnitude>0.5f){


			if(!reach)
			{
			transform.LookAt(t3.transform.position);
			transform.position = Vector3.MoveTowards (transform.position, t3.transform.position, 1 * Time.deltaTime);
			}
			
			Invoke("attack",0);
			
		}
		else
		{
			
			l.SetBool ("walk", false);
			reach=true;
			l.SetBool ("hit", false);
			l.SetBool ("run", false);
			l.SetBool ("death", false);
			l.SetBool ("attack",true);
			l.speed=1;
			transform.LookAt(Player.transform.position);
			// At 50 units per second, a 0.02 second frame moves it 1 unit toward p_target.
			transform.position = Vector3.MoveTowards(transform.position, p_target.transform.position, 50*Time.deltaTime);
			Invoke("attack",0);
			// Queued again each frame, so failure follows 1.5s after reaching t3 unless time is
			// stopped or dead() cancels it.
			Invoke("failp",1.5f);
		}
		
		
		
	 }


	public void failp()
	{
		Time.timeScale=0;
		fail.SetActive(true);
        AndroidUnity.Instance.ShowAd();
	}

	public void restart()
	{
		Application.LoadLevel("level4gameplay");
	}

	public void main()
	{
		Application.LoadLevel("Menu");
	}

}
