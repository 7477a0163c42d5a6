/*
 * Patrols a wolf between target and target2 with Invoke calls that reschedule themselves rather
 * than with Update. move steps toward target and re-invokes itself with no delay until it arrives.
 * Then stop idles the wolf, againwalk resumes walking 2 s later, and goback walks it to target2 1
 * s after that, after which move restarts 1 s later. A collider tagged "bullet" ends the patrol,
 * plays death at half time speed, swaps the player for camsm and freezes time through stopall.
 */
using UnityEngine;

public class movewolf2 : MonoBehaviour {

	public Transform wolf;
	public Transform wolft;

	public GameObject target;
	public GameObject target2;

	public Animator wolf2;

	public float speed;

	public GameObject camsm;
	public GameObject player;
	public GameObject playerst;

	// Use this for initialization
	void Start () {
		wolf2.SetBool ("idle", false);
		wolf2.SetBool ("death", false);
		wolf2.SetBool ("howl", false);
		wolf2.SetBool ("gethit", false);
		wolf2.SetBool ("run", false);
		wolf2.SetBool ("walk", true);
		Invoke ("move", 1);
	}
	
	// Update is called once per frame
	void Update () {


	
	}
	public void move(){

		if (transform.position == target.transform.position) {

			Invoke ("stop",0);	
			}

		else{
			// step scales with the frame time, so speed is in units per second.
			float step = speed * Time.deltaTime; 
			transform.LookAt(wolf);
			transform.position=Vector3.MoveTowards(transform.position,target.transform.position,step);
			Invoke ("move",0);

		}
	
	}

	public void stop(){

		wolf2.SetBool ("walk", false);
		wolf2.SetBool ("idle", true);
		wolf2.SetBool ("howl", false);
		wolf2.SetBool ("gethit", false);
		Invoke ("againwalk", 2);
	}
	public void againwalk(){

		wolf2.SetBool ("walk", true);
		wolf2.SetBool ("idle", false);
		wolf2.SetBool ("howl", false);
		wolf2.SetBool ("gethit", false);
		Invoke ("goback", 1f);
	}

	public void goback(){
		
		if (transform.position == target2.transform.position) {
			
			Invoke ("move",1);	
		}
		
		else{
			float step = speed * Time.deltaTime; 
			transform.LookAt(wolft);
			transform.position=Vector3.MoveTowards(transform.position,target2.transform.position,step);
			Invoke ("goback",0);
			
		}

	}

	public void OnTriggerEnter(Collider col){

		if (col.transform.tag == "bullet") {
			// Drops every pending move, goback, againwalk or stop call; without this the patrol
			// chain would keep moving the dying wolf.
			CancelInvoke();
			Time.timeScale=0.5f;
			wolf2.SetBool ("walk", false);
			wolf2.SetBool ("idle", false);
			wolf2.SetBool ("howl", false);
			wolf2.SetBool ("death", true);
			player.SetActive(false);
			camsm.SetActive(true);
			// Invoke counts scaled time, so at timeScale 0.5 this fires after about 4 real
			// seconds.
			Invoke("stopall",2);
				}
	
	}
	public void stopall(){
		
		Time.timeScale=0;
	}
	public void Screenshot(){
		
		Application.CaptureScreenshot("/Screenshot.png");


	}

}
