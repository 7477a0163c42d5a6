/*
 * Plays a three-shot sheep-and-lion cutscene driven by Invoke timers. Start shows the sheep and
 * their sound through camera1. Five seconds later cam2 hides them and shows the three lions
 * through camera2. Two seconds after that, cam3 shows the second sheep, the target and camera3,
 * and switches the move animator to run. cam3 then starts three self-repeating movers that walk
 * each lion toward target at one unit per second, while Update moves this object toward target at
 * speed the whole time.
 */
using UnityEngine;

public class cutscene2 : MonoBehaviour {
	public GameObject lion1;
	public GameObject lion2;
	public GameObject lion3;

	public GameObject camera1;
	public GameObject camera2;
	public GameObject camera3;
	public GameObject target;

	public GameObject sheep1;
	public GameObject sheep2;

	public float speed;
	public Animator move;
	public Animator lionmove1;
	public Animator lionmove2;
	public Animator lionmove3;
	public GameObject sheepsound;

	// Use this for initialization
	void Start () {

		sheepsound.SetActive (true);
		sheep1.SetActive (true);
		sheep2.SetActive (false);

		lion1.SetActive (false);
		lion2.SetActive (false);
		lion3.SetActive (false);

		// The target stays inactive until cam3, but its transform still gives Update a position to
		// move toward from the first frame.
		target.SetActive (false);

		camera1.SetActive (true);
		camera2.SetActive (false);
		camera3.SetActive(false);

	Invoke ("cam2", 5);
	
	}
	
	// Update is called once per frame
	void Update () {
		float step =  speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards (transform.position, target.transform.position, step);
		
	}



	public void cam2()
	{
		sheepsound.SetActive (false);
		sheep1.SetActive (false);
		sheep2.SetActive (false);

		lion1.SetActive (true);
		lion2.SetActive (true);
		lion3.SetActive (true);
		
		target.SetActive (false);
		
		camera1.SetActive (false);
		camera2.SetActive (true);
		camera3.SetActive(false);


		Invoke ("cam3", 2);
	}

	public void cam3()
	{
		sheep1.SetActive (false);
		sheep2.SetActive (true);

		lion1.SetActive (true);
		lion2.SetActive (true);
		lion3.SetActive (true);
		
		target.SetActive (true);
		
		camera1.SetActive (false);
		camera2.SetActive (false);
		camera3.SetActive(true);

		move.SetBool ("idle", false);
		move.SetBool ("run", true);
		// Each mover re-invokes itself with zero delay, so these three calls start loops that run
		// every frame from here on, each also pinning its animator's run flag on.
		Invoke ("lionmover", 0);
		Invoke ("lionmover2", 0);
		Invoke ("lionmover3", 0);
	}



	public void lionmover()
	{
		lionmove1.SetBool ("roar", false);
		lionmove1.SetBool ("run", true);
		lion1.transform.position = Vector3.MoveTowards (lion1.transform.position, target.transform.position, 1 * Time.deltaTime);
		Invoke ("lionmover", 0);
	}

	public void lionmover2()
	{
		lionmove2.SetBool ("attck", false);
		lionmove2.SetBool ("run2", true);
		lion2.transform.position = Vector3.MoveTowards (lion2.transform.position, target.transform.position, 1 * Time.deltaTime);
		Invoke ("lionmover2", 0);
	}

	public void lionmover3()
	{
		lionmove3.SetBool ("bite", false);
		lionmove3.SetBool ("run3", true);
		lion3.transform.position = Vector3.MoveTowards (lion3.transform.position, target.transform.position, 1 * Time.deltaTime);
		Invoke ("lionmover3", 0);
	}
}
