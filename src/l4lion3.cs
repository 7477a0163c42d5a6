/*
 * Moves one lion around a loop of eight waypoints in target and also runs level 4's interface: the
 * kill counter, pause, success, retry, back-home and good panels. deadcount is a static tally that
 * dead here and l4lion4.dead both increment. Update shows it in killed, and when it reaches 2 it
 * shows the success panel once and, if KeySave.pass is 4, unlocks level 5 in PlayerPrefs. The
 * flags t1 to t8 record which waypoints the lion has reached. dead stops the walk, freezes time
 * and shows the good panel until CloseGood resumes.
 */
using UnityEngine;
using UnityEngine.UI;
public class l4lion3 : MonoBehaviour {

	public bool t1;
	public bool t2;
	public bool t3;
	public bool t4;
	public bool t5;
	public bool t6;
	public bool t7;
	public bool t8;
	public bool isdead;
	public GameObject[] target;
	public Animator l;
	
	
	/// <summary>
	/// Start sets it back to 0 because a static keeps its value when restart reloads the scene.
	/// </summary>
	public static int deadcount=0;
	
	public GameObject success;
	public GameObject pause;
	public GameObject pausepanel;
	
	public Text killed;
	
	bool is_suc;


	public GameObject retry;
	public GameObject backhome;
	public GameObject good;
	
	// Use this for initialization
	void Start () {
		// Time.timeScale also survives scene loads, and pauseon, Missionsuccess and dead all set
		// it to 0, so it is restored here.
		Time.timeScale = 1;
		is_suc=false;
		t8=false;
		t1=false;
		t2=false;
		t3=false;
		t4=false;
		t5=false;
		t6=false;
		t7=false;
		isdead=false;
		deadcount=0;
		success.SetActive(false);
		pause.SetActive(true);
		pausepanel.SetActive(false);
		killed.text=deadcount+"";
	}
	
	
	public void pauseon()
	{
		Time.timeScale=0;
		pause.SetActive(false);
		pausepanel.SetActive(true);
		AndroidUnity.Instance.ShowAd();
	}
	public void restart()
	{
		Application.LoadLevel("level4gameplay");

	}
	public void resume()
	{
		Time.timeScale=1;
		pause.SetActive(true);
		pausepanel.SetActive(false);
	}
	
	
	public void Missionsuccess()
	{
		is_suc = true;
		Time.timeScale = 0;
        success.SetActive(true);
        pause.SetActive(false);
        AndroidUnity.Instance.ShowAd();
	}
	
	
	public void mian()
	{

		Application.LoadLevel("Menu");
		
	}
	// Update is called once per frame

	void Update () {
		killed.text=deadcount+"";
		// is_suc keeps the success panel from being shown twice, and the unlock only fires when
		// the saved pass is exactly 4, so a higher saved value is left alone.
		if (deadcount ==2 && !is_suc) {
			Invoke ("Missionsuccess", 0.0f);
			if(PlayerPrefs.GetInt(KeySave.pass) ==4)
			{
				PlayerPrefs.SetInt("Selection",5);
				PlayerPrefs.SetInt(KeySave.pass,5);
			}
		}
		
		// Arrival is checked before moving, so a step that lands on a waypoint is noticed on the
		// next frame. Reaching target[7] clears t1 to t7 and reaching target[6] clears t8, so
		// after one lap the lion heads back to target[0] and can later take the last leg again.
		if (!isdead) {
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
				t8=false;
			}
			if (transform.position == target [7].transform.position) {
				t8 = true;
				t1=false;
				t2=false;
				t3=false;
				t4=false;
				t5=false;
				t6=false;
				t7=false;
			}
			
			// Each block needs all earlier flags true and its own flag false, so at most one runs
			// per frame. For example, with t1 to t3 true and t4 false, only the move toward
			// target[3] runs.
			if (!t1) {
				transform.LookAt (target [0].transform.position);
				transform.position = Vector3.MoveTowards (transform.position, target [0].transform.position, 3 * Time.deltaTime);
			}
			if (!t2 && t1) {
				transform.LookAt (target [1].transform.position);
				transform.position = Vector3.MoveTowards (transform.position, target [1].transform.position, 3 * Time.deltaTime);
				
			}
			if (!t3 && t1 && t2) {
				transform.LookAt (target [2].transform.position);
				transform.position = Vector3.MoveTowards (transform.position, target [2].transform.position, 3 * Time.deltaTime);
				
			}
			if (!t4 && t1 && t2 && t3) {
				transform.LookAt (target [3].transform.position);
				transform.position = Vector3.MoveTowards (transform.position, target [3].transform.position, 3 * Time.deltaTime);
				
			}
			if (!t5 && t1 && t2 && t3 && t4) {
				transform.LookAt (target [4].transform.position);
				transform.position = Vector3.MoveTowards (transform.position, target [4].transform.position, 3 * Time.deltaTime);
				
			}
			if (!t6 && t1 && t2 && t3 && t4 && t5) {
				transform.LookAt (target [5].transform.position);
				transform.position = Vector3.MoveTowards (transform.position, target [5].transform.position, 3 * Time.deltaTime);
				
			}
			if (!t7 && t5 && t6 && t1 && t2 && t3 && t4) {
				transform.LookAt (target [6].transform.position);
				transform.position = Vector3.MoveTowards (transform.position, target [6].transform.position, 3 * Time.deltaTime);
				
			}
			if (!t8 && t7 && t5 && t6 && t1 && t2 && t3 && t4) {
				transform.LookAt (target [7].transform.position);
				transform.position = Vector3.MoveTowards (transform.position, target [7].transform.position, 3 * Time.deltaTime);
				
			}
		}
		
	}
	
	
	public void dead () {
		deadcount++;
		isdead = true;
		l.SetBool ("walk", false);
		l.SetBool ("hit", false);
		l.SetBool ("run", false);
		l.SetBool ("death", true);
		good.SetActive(true);
		Time.timeScale=0;
        AndroidUnity.Instance.ShowAd();
		
	}
	
	
	
	
	
	public void next()
	{
		Application.LoadLevel("level5gameplay");
	}



	public void ShowRestrt()
	{
		retry.SetActive (true);
        AndroidUnity.Instance.ShowAd();
	}
	public void RestartOK()
	{
		retry.SetActive (false);
		restart ();
	}
	public void RestartNO()
	{
		retry.SetActive (false);
	}

	public void BackHome()
	{
		backhome.SetActive (true);
        AndroidUnity.Instance.ShowAd();
	}
	public void BackHomeOK()
	{
		backhome.SetActive (false);
		mian ();
	}
	public void BackHomeNO()
	{
		backhome.SetActive (false);
	}

	public void CloseGood()
	{
		good.SetActive (false);
		Time.timeScale = 1;
	}
	
}
