/*
 * Runs a zebra through the waypoints in target, in order, against a 30-second countdown. While it
 * is alive and time remains, Update sets flag tN on reaching target[N-1]. It then moves the zebra
 * at 3 units/s toward the waypoint chosen by the block whose condition matches the flags set so
 * far. Reaching target[17], being hit through gethit1, or running out of time all lead to fail.
 * fail sets the static d and, unless afterzebra.s is true, freezes time and shows failp.
 */
using UnityEngine;
using UnityEngine.UI;

public class movezebra : MonoBehaviour {

	public Animator z;
	public GameObject[] target;
	public Text time;
	/// <summary>
	/// t1 to t18 mark arrival at target[0] to target[17].
	/// </summary>
	public bool t1,t2,t3,t4,t5,t6,t7,t8,t9,t10,t11,t12,t13,t14,t15,t16,t17,t18,t19;
	public int timez;
	public bool stop;
	public GameObject failp;
	public bool isdead;
	/// <summary>
	/// Static, so other code can read whether the zebra failed without a reference; Start clears it
	/// on every load.
	/// </summary>
	public static bool d;


	// Use this for initialization
	void Start () {
		d = false;
		// Undoes the freeze that fail leaves behind, since timeScale carries over into a reloaded
		// scene.
		Time.timeScale = 1;
		t1 = t2 = t3 = t4 = t5 = t6 = t7 = t8 = t9 = t10 = t11 = t12 = t13 = t14 = t15 = t16 = t17 = t18 = t19 = false;
		timez = 30;
		stop = false;
		failp.SetActive (false);
		isdead = false;
		
	}
	
	// Update is called once per frame
	void Update () {

		// The cast truncates: at 12.7 s this gives 30 - 12 = 18. From 30 s up to 31 s it is 0, so
		// neither the timeout nor the movement section runs. At 31 s it becomes -1 and fail is
		// queued.
		timez = 30 - (int)Time.timeSinceLevelLoad;

		// stop stays true from here, so the movement section stays off for the rest of the level.
		if (timez < 0) {
			stop=true;
			Invoke("fail",0);
				}

		// The displayed number updates only here, so it stays at 1 once timez reaches 0.
		if (!isdead && timez > 0 && stop==false) {
			time.text = timez + "";
			

		// Arrival checks come before the movement blocks, so on the frame a waypoint is reached
		// its flag is set and the same frame already steps toward the next one.
		if (transform.position == target [0].transform.position) {		
			t1 = true;
		}
		if (transform.position == target [1].transform.position) {
			t2 = true;
		}
		if (transform.position == target [2].transform.position) {
			t3 = true;
		}
		if (transform.position == target [3].transform.position) {
			t4 = true;
		}
		if (transform.position == target [4].transform.position) {
			t5 = true;
		}
		if (transform.position == target [5].transform.position) {

			t6 = true;
		}
		if (transform.position == target [6].transform.position) {

			t7 = true;
		}
		if (transform.position == target [7].transform.position) {
			
			t8 = true;
		}
		if (transform.position == target [8].transform.position) {

			t9 = true;
		}
		if (transform.position == target [9].transform.position) {

			t10 = true;
		}
		if (transform.position == target [10].transform.position) {
			
			t11 = true;
		}
		if (transform.position == target [11].transform.position) {

			t12 = true;
		}
		if (transform.position == target [12].transform.position) {
			
			t13 = true;
		}
		if (transform.position == target [13].transform.position) {
			
			t14 = true;
		}
		if (transform.position == target [14].transform.position) {

			t15 = true;
		}
		if (transform.position == target [15].transform.position) {

			t16 = true;
		}
		if (transform.position == target [16].transform.position) {

			t17 = true;
		}
		// After t18 no movement block matches, so the zebra stays here and fail is queued again
		// every frame while it remains.
		if (transform.position == target [17].transform.position) {

			t18 = true;
			Invoke("fail",1);
		}


		
		// Each block needs exactly the flags up to its own and none after, so at most one matches
		// per frame. With t1 and t2 set, only the block heading for target[2] runs. If the zebra
		// touched a later waypoint before an earlier one, no block would match and it would stop.
		if (!t1 && !t2 && !t3 && !t4 && !t5 && !t6 && !t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 &&!t18) {
			
			transform.LookAt (target [0].transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target [0].transform.position, 3 * Time.deltaTime);
		}


		if (t1 && !t2 && !t3 && !t4 && !t5 && !t6 && !t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18) {
			
			transform.LookAt (target [1].transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target [1].transform.position, 3 * Time.deltaTime);
		}

		if (t1 && t2 && !t3 && !t4 && !t5 && !t6 && !t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18) {
				
			transform.LookAt (target [2].transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target [2].transform.position, 3 * Time.deltaTime);
				}

		if (t1 && t2 && t3 && !t4 && !t5 && !t6 && !t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18) {
			
			transform.LookAt (target [3].transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target [3].transform.position, 3 * Time.deltaTime);
		}

		if (t1 && t2 && t3 && t4 && !t5 && !t6 && !t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18) {

			transform.LookAt (target [4].transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target [4].transform.position, 3 * Time.deltaTime);
		}

		if (t1 && t2 && t3 && t4 && t5 && !t6 && !t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18) {
			
			transform.LookAt (target [5].transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target [5].transform.position, 3 * Time.deltaTime);
		}

		if (t1 && t2 && t3 && t4 && t5 && t6 && !t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18) {
			
			transform.LookAt (target [6].transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target [6].transform.position, 3 * Time.deltaTime);
		}

		if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18) {
			
			transform.LookAt (target [7].transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target [7].transform.position, 3 * Time.deltaTime);
		}

		if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18) {
			
			transform.LookAt (target [8].transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target [8].transform.position, 3 * Time.deltaTime);
		}

		if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18) {
			
			transform.LookAt (target [9].transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target [9].transform.position, 3 * Time.deltaTime);
		}

		if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18) {
			
			transform.LookAt (target [10].transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target [10].transform.position, 3 * Time.deltaTime);
		}

		if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18) {
			
			transform.LookAt (target [11].transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target [11].transform.position, 3 * Time.deltaTime);
		}

		if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && t11 && t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18) {
			
			transform.LookAt (target [12].transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target [12].transform.position, 3 * Time.deltaTime);
		}

		if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && t11 && t12 && t13 && !t14 && !t15 && !t16 && !t17 && !t18) {
			
			transform.LookAt (target [13].transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target [13].transform.position, 3 * Time.deltaTime);
		}

		if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && t11 && t12 && t13 && t14 && !t15 && !t16 && !t17 && !t18) {
			
			transform.LookAt (target [14].transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target [14].transform.position, 3 * Time.deltaTime);
		}

		if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && t11 && t12 && t13 && t14 && t15 && !t16 && !t17 && !t18) {
			
			transform.LookAt (target [15].transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target [15].transform.position, 3 * Time.deltaTime);
		}

		if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && t11 && t12 && t13 && t14 && t15 && t16 && !t17 && !t18) {
			
			transform.LookAt (target [16].transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target [16].transform.position, 3 * Time.deltaTime);
		}
		// Last moving block; it heads for target[17].
		if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && t11 && t12 && t13 && t14 && t15 && t16 && t17 && !t18) {
			
			transform.LookAt (target [17].transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target [17].transform.position, 3 * Time.deltaTime);
		}

		}

	}

	/// <summary>
	/// isdead shuts the movement section at once, and fail follows 1 s of scaled time later.
	/// </summary>
	public void gethit1(){

		isdead = true;
		z.SetBool ("run", false);
		z.SetBool ("death", true);
		Invoke ("fail", 1);
	}
	public void fail(){
		d = true;
		// When afterzebra.s is true, fail only sets d and shows nothing.
		if (afterzebra.s == false) {
						Time.timeScale = 0;
			failp.SetActive(true);
			AndroidUnity.Instance.ShowAd();
				}
		
	}

	public void restart(){

		Application.LoadLevel ("level7gameplay");
	}
}
