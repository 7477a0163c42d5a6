/*
 * Moves the attached object along a fixed route of target points against a 30-second countdown,
 * and shows or hides the level's pause, fail, retry, home and good panels. Each frame, Update
 * works out the remaining whole seconds, sets one flag per target the object stands on, and steps
 * the object toward the first target whose flag is still clear. Both death through gethit1 and the
 * countdown running out end in fail, which reports its result through the static f. Start must
 * reset the global time scale and that static, because neither is reset by a scene load.
 */
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine;

public class z8move : MonoBehaviour
{
	/// <summary>
	/// Animator whose run bool gethit1 clears and whose death bool it sets.
	/// </summary>
	public Animator z;
	/// <summary>
	/// Route points in visiting order; Update indexes entries 0 to 17, so the array needs at least
	/// eighteen elements.
	/// </summary>
	public GameObject[] target;
	/// <summary>
	/// Label showing the remaining whole seconds while the run is live.
	/// </summary>
	public Text time;
	/// <summary>
	/// Flags t1 to t18 record that target[0] to target[17] has been reached; each move branch in
	/// Update expects them to turn true strictly in order.
	/// </summary>
	public bool t1=false;
	public bool t2=false;
	public bool t3=false;
	public bool t4=false;
	public bool t5=false;
	public bool t6=false;
	public bool t7=false;
	public bool t8=false;
	public bool t9=false;
	public bool t10=false;
	public bool t11=false;
	public bool t12=false;
	public bool t13=false;
	public bool t14=false;
	public bool t15=false;
	public bool t16=false;
	public bool t17=false;
	public bool t18=false;
	public bool t19=false;
	/// <summary>
	/// Seconds left in the run, negative once time is up.
	/// </summary>
	public int timez;
	/// <summary>
	/// Set when the countdown runs out, so fail is scheduled only once and movement halts.
	/// </summary>
	public bool stop=false;
	public GameObject failp;
	/// <summary>
	/// Static, so it keeps its value across scene loads; Start clears it and fail sets it.
	/// </summary>
	public static bool f=false;
	/// <summary>
	/// Set by gethit1; once true, Update no longer moves the object or refreshes the label.
	/// </summary>
	public bool isdead;
	public GameObject pauseb;
	public GameObject pausep;
	public GameObject retry;
	public GameObject backhome;
	public GameObject good;
	// Use this for initialization
	void Start ()
	{
		// Returns the UI to its running layout, with the pause button on and the pause and fail
		// panels off.
		pauseb.SetActive (true);
		pausep.SetActive (false);
		// The time scale and f outlive a scene load, so a restart from the frozen fail panel would
		// stay frozen or failed unless both are reset here.
		Time.timeScale = 1;
		f = false;
		t1 = t2 = t3 = t4 = t5 = t6 = t7 = t8 = t9 = t10 = t11 = t12 = t13 = t14 = t15 = t16 = t17 = t18 = t19 = false;
		// Only an initial value; Update overwrites it from level time on the first frame.
		timez = 30;
		stop = false;
		failp.SetActive (false);
		isdead = false;

	}
	/// <summary>
	/// Freezing scaled time stops the countdown, the MoveTowards steps (deltaTime becomes 0) and
	/// pending Invoke delays. The method then swaps the pause button for the pause panel and
	/// requests an ad.
	/// </summary>
	public void pause(){
		Time.timeScale = 0;
		pauseb.SetActive (false);
		pausep.SetActive (true);
		AndroidUnity.Instance.ShowAd();
	}
	/// <summary>
	/// Undoes pause; the countdown resumes from where it stopped because level time did not advance
	/// while frozen.
	/// </summary>
	public void resume(){
		Time.timeScale = 1;
		pauseb.SetActive (true);
		pausep.SetActive (false);
	}

	// Update is called once per frame
	void Update ()
	{
		// Time.timeSinceLevelLoad is scaled time, so the countdown stops behind the pause panel.
		// For example, at 12.7 s the cast gives 12 and the display shows 18.
		timez = 30 - (int)Time.timeSinceLevelLoad;

		// This only becomes true once a full second has passed after reaching zero; stop keeps
		// fail from being scheduled again.
		if (timez < 0 && !stop) {
			stop = true;
			Invoke ("fail", 0);
		}

		// This block is skipped at exactly zero as well as below zero. Between 30 and 31 seconds
		// timez is 0, so the label keeps showing 1 and the object stands still until fail fires.
		if (isdead == false && timez > 0 && stop==false) {
			time.text = timez + "";
			
			// Unity's Vector3 == is an approximate test, and MoveTowards lands exactly on its
			// target on the last step. Arrival is therefore caught here on the frame after it
			// happens, before that frame's move branch runs.
			if (this.transform.position == target [0].transform.position) {
				t1 = true;

			}
			if (this.transform.position == target [1].transform.position) {
				t2 = true;


			}
			if (this.transform.position == target [2].transform.position) {
				t3 = true;

			}
			if (this.transform.position == target [3].transform.position) {
				t4 = true;

			}
			if (this.transform.position == target [4].transform.position) {
				t5 = true;


			}
			if (this.transform.position == target [5].transform.position) {
				t6 = true;

			}
			if (this.transform.position == target [6].transform.position) {
				t7 = true;

			}
			if (this.transform.position == target [7].transform.position) {
				t8 = true;

			}
			if (this.transform.position == target [8].transform.position) {
				t9 = true;
			}
			if (this.transform.position == target [9].transform.position) {
				t10 = true;

			}
			if (this.transform.position == target [10].transform.position) {
				t11 = true;	
			}
			if (this.transform.position == target [11].transform.position) {
				t12 = true;	
			}
			if (this.transform.position == target [12].transform.position) {
				t13 = true;	

			}
			if (this.transform.position == target [13].transform.position) {
				t14 = true;	

			}
			if (this.transform.position == target [14].transform.position) {
				t15 = true;	

			}
			if (this.transform.position == target [15].transform.position) {
				t16 = true;	

			}
			if (this.transform.position == target [16].transform.position) {
				t17 = true;
			}
			if (this.transform.position == target [17].transform.position) {
				t18 = true;
			}
			
			
			// At most one branch matches: the one whose target index equals the number of leading
			// true flags. With no flag set, the object turns toward target[0] and heads there.
			if (!(t1) && !(t2) && !(t3) && !(t4) && !(t5) && !(t6) && !(t7) && !(t8) && !(t9) && !(t10) && !(t11) && !(t12) && !(t13) && !(t14) && !(t15) && !(t16) && !(t17) && !(t18)) {
				this.transform.LookAt (target [0].transform.position);
				// Moves at most 3 units per second of scaled time, which is 0.05 units per frame
				// at 60 fps, and the step never overshoots the target.
				this.transform.position = Vector3.MoveTowards (this.transform.position, target [0].transform.position, 3 * Time.deltaTime);
			}
			// Each later branch follows the same pattern: every earlier flag true, and this flag
			// and every later one false.
			if (t1==true && !(t2) && !(t3) && !(t4) && !(t5) && !(t6) && !(t7) && !(t8) && !(t9) && !(t10) && !(t11) && !(t12) && !(t13) && !(t14) && !(t15) && !(t16) && !(t17) && !(t18)) {
				this.transform.LookAt (target [1].transform.position);
				this.transform.position = Vector3.MoveTowards (this.transform.position, target [1].transform.position, 3 * Time.deltaTime);

			}


			if (t1==true && t2==true && !(t3) && !(t4) && !(t5) && !(t6) && !(t7) && !(t8) && !(t9) && !(t10) && !(t11) && !(t12) && !(t13) && !(t14) && !(t15) && !(t16) && !(t17) && !(t18)) {
				this.transform.LookAt (target [2].transform.position);
				this.transform.position = Vector3.MoveTowards (this.transform.position, target [2].transform.position, 3 * Time.deltaTime);
			}
			if (t1==true && t2==true && t3==true && !(t4) && !(t5) && !(t6) && !(t7) && !(t8) && !(t9) && !(t10) && !(t11) && !(t12) && !(t13) && !(t14) && !(t15) && !(t16) && !(t17) && !(t18) ) {
				this.transform.LookAt (target [3].transform.position);
				this.transform.position = Vector3.MoveTowards (this.transform.position, target [3].transform.position, 3 * Time.deltaTime);
			}
			if (t1==true && t2==true && t3==true && t4==true && !(t5) && !(t6) && !(t7) && !(t8) && !(t9) && !(t10) && !(t11) && !(t12) && !(t13) && !(t14) && !(t15) && !(t16) && !(t17) && !(t18) ) {
				this.transform.LookAt (target [4].transform.position);
				this.transform.position = Vector3.MoveTowards (this.transform.position, target [4].transform.position, 3 * Time.deltaTime);
			}


			if (t1==true && t2==true && t3==true && t4==true && t5==true && !(t6) && !(t7) && !(t8) && !(t9) && !(t10) && !(t11) && !(t12) && !(t13) && !(t14) && !(t15) && !(t16) && !(t17) && !(t18)) {
				this.transform.LookAt (target [5].transform.position);
				this.transform.position = Vector3.MoveTowards (this.transform.position, target [5].transform.position, 3 * Time.deltaTime);
			}
			if (t1==true && t2==true && t3==true && t4==true && t5==true && t6==true && !(t7) && !(t8) && !(t9) && !(t10) && !(t11) && !(t12) && !(t13) && !(t14) && !(t15) && !(t16) && !(t17) && !(t18)) {
				this.transform.LookAt (target [6].transform.position);
				this.transform.position = Vector3.MoveTowards (this.transform.position, target [6].transform.position, 3 * Time.deltaTime);
			}
			if (t1==true && t2==true && t3==true && t4==true && t5==true && t6==true && t7==true && !(t8) && !(t9) && !(t10) && !(t11) && !(t12) && !(t13) && !(t14) && !(t15) && !(t16) && !(t17) && !(t18)) {
				this.transform.LookAt (target [7].transform.position);
				this.transform.position = Vector3.MoveTowards (this.transform.position, target [7].transform.position, 3 * Time.deltaTime);
			}
			if (t1==true && t2==true && t3==true && t4==true && t5==true && t6==true && t7==true && t8==true && !(t9) && !(t10) && !(t11) && !(t12) && !(t13) && !(t14) && !(t15) && !(t16) && !(t17) && !(t18)) {
				this.transform.LookAt (target [8].transform.position);
				this.transform.position = Vector3.MoveTowards (this.transform.position, target [8].transform.position, 3 * Time.deltaTime);
			}
			if (t1==true && t2==true && t3==true && t4==true && t5==true && t6==true && t7==true && t8==true && t9==true && !(t10) && !(t11) && !(t12) && !(t13) && !(t14) && !(t15) && !(t16) && !(t17) && !(t18)) {
				this.transform.LookAt (target [9].transform.position);
				this.transform.position = Vector3.MoveTowards (this.transform.position, target [9].transform.position, 3 * Time.deltaTime);
			}
			if (t1==true && t2==true && t3==true && t4==true && t5==true && t6==true && t7==true && t8==true && t9==true && t10==true && !(t11) && !(t12) && !(t13) && !(t14) && !(t15) && !(t16) && !(t17) && !(t18)) {
				this.transform.LookAt (target [10].transform.position);
				this.transform.position = Vector3.MoveTowards (this.transform.position, target [10].transform.position, 3 * Time.deltaTime);
			}
			if (t1==true && t2==true && t3==true && t4==true && t5==true && t6==true && t7==true && t8==true && t9==true && t10==true && t11==true && !(t12) && !(t13) && !(t14) && !(t15) && !(t16) && !(t17) && !(t18) ) {
				this.transform.LookAt (target [11].transform.position);
				this.transform.position = Vector3.MoveTowards (this.transform.position, target [11].transform.position, 3 * Time.deltaTime);
			}
			if (t1==true && t2==true && t3==true && t4==true && t5==true && t6==true && t7==true && t8==true && t9==true && t10==true && t11==true && t12==true && !(t13) && !(t14) && !(t15) && !(t16) && !(t17) && !(t18) ) {
				this.transform.LookAt (target [12].transform.position);
				this.transform.position = Vector3.MoveTowards (this.transform.position, target [12].transform.position, 3 * Time.deltaTime);
			}
			if (t1==true && t2==true && t3==true && t4==true && t5==true && t6==true && t7==true && t8==true && t9==true && t10==true && t11==true && t12==true && t13==true && !(t14) && !(t15) && !(t16) && !(t17) && !(t18) ) {
				this.transform.LookAt (target [13].transform.position);
				this.transform.position = Vector3.MoveTowards (this.transform.position, target [13].transform.position, 3 * Time.deltaTime);
			}
			if (t1==true && t2==true && t3==true && t4==true && t5==true && t6==true && t7==true && t8==true && t9==true && t10==true && t11==true && t12==true && t13==true && t14==true && !(t15) && !(t16) && !(t17) && !(t18) ) {
				this.transform.LookAt (target [14].transform.position);
				this.transform.position = Vector3.MoveTowards (this.transform.position, target [14].transform.position, 3 * Time.deltaTime);
			}
			if (t1==true && t2==true && t3==true && t4==true && t5==true && t6==true && t7==true && t8==true && t9==true && t10==true && t11==true && t12==true && t13==true && t14==true && t15==true && !(t16) && !(t17) && !(t18) ) {
				this.transform.LookAt (target [15].transform.position);
				this.transform.position = Vector3.MoveTowards (this.transform.position, target [15].transform.position, 3 * Time.deltaTime);
			}
			if (t1==true && t2==true && t3==true && t4==true && t5==true && t6==true && t7==true && t8==true && t9==true && t10==true && t11==true && t12==true && t13==true && t14==true && t15==true && t16==true && !(t17) && !(t18) ) {
				this.transform.LookAt (target [16].transform.position);
				this.transform.position = Vector3.MoveTowards (this.transform.position, target [16].transform.position, 3 * Time.deltaTime);
			}
			// Last leg. Once t18 is set no branch matches, so the object stays on target[17] while
			// the countdown keeps running.
			if (t1==true && t2==true && t3==true && t4==true && t5==true && t6==true && t7==true && t8==true && t9==true && t10==true && t11==true && t12==true && t13==true && t14==true && t15==true && t16==true && t17==true && !(t18) ) {
				this.transform.LookAt (target [17].transform.position);
				this.transform.position = Vector3.MoveTowards (this.transform.position, target [17].transform.position, 3 * Time.deltaTime);
			}
		}





	}
	/// <summary>
	/// Halts movement through isdead, switches the animator from run to death, and schedules fail
	/// after one second of scaled time; while paused, that delay does not elapse.
	/// </summary>
	public void gethit1(){
		isdead = true;
		z.SetBool ("run", false);
		z.SetBool ("death", true);
		Invoke ("fail", 1);
	}
	/// <summary>
	/// Always records the failure in the static f. Only when liontowardzebra.s is false does it
	/// freeze time, show the fail panel and request an ad.
	/// </summary>
	public void fail(){
		f = true;
		if (liontowardzebra.s == false) {
			Time.timeScale = 0;
			failp.SetActive (true);
			AndroidUnity.Instance.ShowAd();
		}
	}
	/// <summary>
	/// Reloading the scene creates fresh instances, and Start then resets the time scale and the
	/// static flag that the load leaves unchanged.
	/// </summary>
	public void restart(){
		Application.LoadLevel ("level8gameplay");
	}
	/// <summary>
	/// Loads the Main scene by name, so the name must match a scene included in the build.
	/// </summary>
	public void mainon(){
		Application.LoadLevel ("Main");
	}
	/// <summary>
	/// Opens the retry confirmation and requests an ad without changing the time scale, so the run
	/// keeps going behind the panel unless it is already paused.
	/// </summary>
	public void ShowRestrt(){
		retry.SetActive (true);
		AndroidUnity.Instance.ShowAd();
	}
	/// <summary>
	/// Confirmed retry hides the panel and then reloads the level through restart.
	/// </summary>
	public void RestartOK(){
		retry.SetActive (false);
		restart ();
	}
	/// <summary>
	/// Declined retry only closes the confirmation and leaves the time scale as it was.
	/// </summary>
	public void RestartNO(){
		retry.SetActive (false);
	}
	/// <summary>
	/// Same confirmation pattern as ShowRestrt, but confirming leads to the Main scene instead of a
	/// reload.
	/// </summary>
	public void BackHome(){
		backhome.SetActive (true);
		AndroidUnity.Instance.ShowAd();
	}
	public void BackHomeOK(){
		backhome.SetActive (false);
		mainon ();
	}
	public void BackHomeNO(){
		backhome.SetActive (false);
	}
	/// <summary>
	/// Hides the good panel and sets the time scale to 1, which restarts the countdown and movement
	/// if time had been frozen.
	/// </summary>
	public void CloseGood(){
		good.SetActive (false);
		Time.timeScale = 1;
	}
}
