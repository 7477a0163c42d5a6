/*
 * Moves a character along a fixed chain of waypoints and runs its hit, death and level-complete
 * flow. Each frame Update sets one flag per waypoint the position has landed on, then steers
 * toward the first waypoint whose flag, in order, is still false; the flags only ever go from
 * false to true, so progress never reverses. gethit1 counts hits, plays a hit animation and queues
 * run; on the fourth hit it sets isdead, which freezes all movement in Update, and calls dead.
 * dead cancels pending invokes, sets the death animation and schedules success one second later.
 * success raises the static s and, unless z8move.f is true, advances stored progress, pauses the
 * game and shows the scucc panel.
 */
using UnityEngine;

public class liontowardzebra : MonoBehaviour
{
		public Animator l;
		/// <summary>
		/// Waypoints in travel order; indices 0 to 17 are read every frame, so the array needs at
		/// least 18 entries.
		/// </summary>
		public GameObject[] target;
	
		/// <summary>
		/// t1 to t18 each become true once the position equals target[n-1]; nothing here sets them
		/// back to false after Start.
		/// </summary>
		public bool t1, t2, t3, t4, t5, t6, t7, t8, t9, t10, t11, t12, t13, t14, t15, t16, t17, t18, t19;
		/// <summary>
		/// Hits taken; it keeps counting after death.
		/// </summary>
		public int count;
		public bool isdead;
		/// <summary>
		/// Static, so it outlives a scene reload; Start resets it to false.
		/// </summary>
		public static bool s;
	
		/// <summary>
		/// Completion panel, hidden in Start and shown by success.
		/// </summary>
		public GameObject scucc;
	
		// Use this for initialization
		void Start ()
		{
				s = false;
				// success sets timeScale to 0, and timeScale is global across scene loads, so a
				// reloaded level would stay frozen without this reset.
				Time.timeScale = 1f;
				scucc.SetActive (false);
				isdead = false;
				t1 = t2 = t3 = t4 = t5 = t6 = t7 = t8 = t9 = t10 = t11 = t12 = t13 = t14 = t15 = t16 = t17 = t18 = t19 = false;
				count = 0;
		
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (!isdead) {
						// MoveTowards returns the target exactly once it is within one step, so
						// these equality checks do trigger. At 3 units/s and 60 fps the step is
						// 0.05, so inside 0.05 of a waypoint the move lands on it and the next
						// frame sets its flag.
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
						if (transform.position == target [17].transform.position) {
								t18 = true;
						}
						
						//if all  targets are false
						if (!t1 && !t2 && !t3 && !t4 && !t5 && !t6 && !t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18) {
								transform.LookAt (target [0].transform.position);
								transform.position = Vector3.MoveTowards (transform.position, target [0].transform.position, 3f * Time.deltaTime);
						}
						//if target 1 is true
						if (t1 && !t2 && !t3 && !t4 && !t5 && !t6 && !t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18) {
								transform.LookAt (target [1].transform.position);
								transform.position = Vector3.MoveTowards (transform.position, target [1].transform.position, 3f * Time.deltaTime);
						}
						//if 1 and 2 is true
						if (t1 && t2 && !t3 && !t4 && !t5 && !t6 && !t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18) {
								transform.LookAt (target [2].transform.position);
								transform.position = Vector3.MoveTowards (transform.position, target [2].transform.position, 3f * Time.deltaTime);
						}
						
						if (t1 && t2 && t3 && !t4 && !t5 && !t6 && !t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18) {
								transform.LookAt (target [3].transform.position);
								transform.position = Vector3.MoveTowards (transform.position, target [3].transform.position, 3f * Time.deltaTime);
						}
						
						if (t1 && t2 && t3 && t4 && !t5 && !t6 && !t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18) {
								transform.LookAt (target [4].transform.position);
								transform.position = Vector3.MoveTowards (transform.position, target [4].transform.position, 3f * Time.deltaTime);
						}
						
						if (t1 && t2 && t3 && t4 && t5 && !t6 && !t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18) {
								transform.LookAt (target [5].transform.position);
								transform.position = Vector3.MoveTowards (transform.position, target [5].transform.position, 3f * Time.deltaTime);
						}
						
						if (t1 && t2 && t3 && t4 && t5 && t6 && !t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18) {
								transform.LookAt (target [6].transform.position);
								transform.position = Vector3.MoveTowards (transform.position, target [6].transform.position, 3f * Time.deltaTime);
						}
						
						if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18) {
								transform.LookAt (target [7].transform.position);
								transform.position = Vector3.MoveTowards (transform.position, target [7].transform.position, 3f * Time.deltaTime);
						}
						
						if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18) {
								transform.LookAt (target [8].transform.position);
								transform.position = Vector3.MoveTowards (transform.position, target [8].transform.position, 3f * Time.deltaTime);
						}
						
						if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18) {
								transform.LookAt (target [9].transform.position);
								transform.position = Vector3.MoveTowards (transform.position, target [9].transform.position, 3f * Time.deltaTime);
						}
						
						if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18) {
								transform.LookAt (target [10].transform.position);
								transform.position = Vector3.MoveTowards (transform.position, target [10].transform.position, 3f * Time.deltaTime);
						}
						
						if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18) {
								transform.LookAt (target [11].transform.position);
								// This leg, toward target[11], moves at 10 units/s instead of 3.
								transform.position = Vector3.MoveTowards (transform.position, target [11].transform.position, 10f * Time.deltaTime);
						}
						
						if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && t11 && t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18) {
								transform.LookAt (target [12].transform.position);
								transform.position = Vector3.MoveTowards (transform.position, target [12].transform.position, 3f * Time.deltaTime);
						}
						
						if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && t11 && t12 && t13 && !t14 && !t15 && !t16 && !t17 && !t18) {
								transform.LookAt (target [13].transform.position);
								transform.position = Vector3.MoveTowards (transform.position, target [13].transform.position, 3f * Time.deltaTime);
						}
						
						if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && t11 && t12 && t13 && t14 && !t15 && !t16 && !t17 && !t18) {
								transform.LookAt (target [14].transform.position);
								// The leg toward target[14] also uses 10 units/s.
								transform.position = Vector3.MoveTowards (transform.position, target [14].transform.position, 10f * Time.deltaTime);
						}
						
						if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && t11 && t12 && t13 && t14 && t15 && !t16 && !t17 && !t18) {
								transform.LookAt (target [15].transform.position);
								transform.position = Vector3.MoveTowards (transform.position, target [15].transform.position, 3f * Time.deltaTime);
						}
						
						if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && t11 && t12 && t13 && t14 && t15 && t16 && !t17 && !t18) {
								transform.LookAt (target [16].transform.position);
								transform.position = Vector3.MoveTowards (transform.position, target [16].transform.position, 3f * Time.deltaTime);
						}
						
						// Last leg. Once t18 is set no condition holds, and the character stays at
						// target[17].
						if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && t11 && t12 && t13 && t14 && t15 && t16 && t17 && !t18) {
								transform.LookAt (target [17].transform.position);
								transform.position = Vector3.MoveTowards (transform.position, target [17].transform.position, 3f * Time.deltaTime);
						}


				}
		
		}
		/// <summary>
		/// Called per hit. Hits 1 to 3 play the hit animation and return to run after 0.3 s. Hit 4
		/// sets isdead and calls dead.
		/// </summary>
		public void gethit1 ()
		{
			
				count ++;
				if (!isdead) {
						l.SetBool ("gethit", true);
						l.SetBool ("run", false);
						l.SetBool ("death", false);
						// Queued on the killing hit too; dead() cancels it, so the death bools stay set.
						Invoke ("run", 0.3f);
				}
				// This is true for the fourth hit and every hit after it. Each later hit calls
				// dead again, and that call cancels and restarts the one-second wait before
				// success.
				if (count > 3) {
						isdead = true;
						Invoke ("dead", 0f);
				}
		
		}
		//dead
		public void dead ()
		{
				// CancelInvoke with no argument clears every pending Invoke on this component,
				// including any queued success.
				CancelInvoke ();
				l.SetBool ("death", true);
				l.SetBool ("gethit", false);
				l.SetBool ("run", false);
				// Game time runs at scale 1 here, so the panel appears one real second after
				// death.
				Invoke ("success", 1f);
		
		}
		//success
		public void success ()
		{
				// s is set whether or not the panel is shown.
				s = true;
				// When the static z8move.f is true, no progress is saved, no pause happens and no
				// panel is shown.
				if (!z8move.f) {
						// Progress advances only from exactly 8 to 9, so replaying with higher
						// saved progress never lowers it.
						if (PlayerPrefs.GetInt (KeySave.pass) == 8) {
								PlayerPrefs.SetInt ("Selection", 9);
								PlayerPrefs.SetInt (KeySave.pass, 9);
						}
						// A time scale of 0 stops the deltaTime-based movement and all scaled
						// Invoke timers until a scene's Start restores it.
						Time.timeScale = 0f;
						scucc.SetActive (true);
						//admob
						AndroidUnity.Instance.ShowAd ();
				}

		
		}
		//next
		public void next ()
		{

				// Loads by scene name; the name must match a scene in the build settings.
				Application.LoadLevel ("level9");
		}
	
		/// <summary>
		/// Queued by gethit1 to return the animator from hit to run.
		/// </summary>
		public void run ()
		{
				l.SetBool ("gethit", false);
				l.SetBool ("run", true);
				l.SetBool ("death", false);
		
		}

}
