/*
 * Runs the level that movel2 shares: this character's approach and hit handling, plus pause and
 * resume, confirm dialogs, the kill counter and both outcome panels. Each of the two characters
 * adds one to the static deadcount when it dies. Update shows success once the count reaches 2, or
 * fail if this character reaches its target first. isfail and issuc make sure only the first
 * outcome is shown.
 */
using UnityEngine;

using UnityEngine.UI;


public class movel3 : MonoBehaviour
{

		public GameObject target;
		public bool hit;
		public bool shoot;
		public int count;
		public Animator l3;
		public bool isdead;
		public GameObject fail, success;
		/// <summary>
		/// Static, shared with movel2 and kept across scene loads; Start resets it to 0 and Update
		/// copies it to killed.
		/// </summary>
		public static int deadcount;
		public bool isfail, issuc;
		public GameObject pausebtn, pausep;
		public Text killed;

		public GameObject retry, backhome;
		public GameObject good;

		// Use this for initialization
		void Start ()
		{
				Time.timeScale = 1f;
				hit = false;
				count = 0;
				isdead = false;
				isfail = false;
				issuc = false;
				// Without this reset a restarted level would begin with the previous run's kills.
				deadcount = 0;
				success.SetActive (false);
				fail.SetActive (false);
				pausebtn.SetActive (true);
				pausep.SetActive (false);
				killed.text = deadcount + "";

		}

		/// <summary>
		/// Pausing sets the time scale to 0, which also stops movement and pending Invoke timers.
		/// </summary>
		public void pause ()
		{
				Time.timeScale = 0f;
				pausebtn.SetActive (false);
				pausep.SetActive (true);

		//admob
		AndroidUnity.Instance.ShowAd ();
		}

		public void resume ()
		{
				Time.timeScale = 1f;
				pausebtn.SetActive (true);
				pausep.SetActive (false);

		//admob
		AndroidUnity.Instance.ShowAd ();

	}

	public void restart ()
	{
				Application.LoadLevel ("level5gameplay");
	}
	
	public void main ()
	{
				Application.LoadLevel ("Menu");
	}
	
	// Update is called once per frame
	void Update ()
	{
				if (!hit && !isdead) {
						transform.position = Vector3.MoveTowards (transform.position, target.transform.position, 3f * Time.deltaTime);
				}
				// The guards make the fail panel fire only once, and never after success.
				if (transform.position == target.transform.position && !isfail && !issuc) {
						isfail = true;
						Time.timeScale = 0;
						fail.SetActive (true);
			//admob
			AndroidUnity.Instance.ShowAd ();
				}
		killed.text = deadcount + "";
		// Exactly 2 deaths end the level: this character's dead and movel2's dead each add one.
		if (deadcount == 2 && !isfail && !issuc) {
			issuc = true;
						// Saved progress moves only from exactly 5 to 6.
						if (PlayerPrefs.GetInt (KeySave.pass) == 5) {
								PlayerPrefs.SetInt ("Selection", 6);
								PlayerPrefs.SetInt (KeySave.pass, 6);
						}
			Time.timeScale = 0;
			success.SetActive (true);
			//admob
			AndroidUnity.Instance.ShowAd ();
			
		}

		}

public void gethit1 ()
{
		count ++;
				l3.SetBool ("walk", false);
				l3.SetBool ("hit", true);
				l3.SetBool ("run", false);
				l3.SetBool ("death", false);
				Invoke ("run", 0.5f);
		// The second hit kills; deadcount rises 0.5 s later, when dead runs.
		if (count == 2) {
			isdead = true;
			Invoke ("dead", 0.5f);
		}
}
	public void run ()
	{
		l3.SetBool ("hit", false);
		l3.SetBool ("walk", false);
		l3.SetBool ("run", true);
		l3.SetBool ("death", false);
	}
	//death
	public void dead ()
		{
				deadcount ++;
				l3.speed = 0.5f;
				l3.SetBool ("walk", false);
				l3.SetBool ("hit", false);
				l3.SetBool ("run", false);
				l3.SetBool ("death", true);
		}

		public void next ()
		{
				Application.LoadLevel ("level6gameplay");
		}

		public void ShowRestrt()
		{
				retry.SetActive (true);

		//admob
		AndroidUnity.Instance.ShowAd ();
		}

		public void RestartOK(){
				retry.SetActive (false);
				restart ();
		}

		public void RestartNO(){
				retry.SetActive (false);
		}

		public void BackHome()
		{
				backhome.SetActive (true);

		//admob
		AndroidUnity.Instance.ShowAd ();
		}

		public void BackHomeOK(){
				backhome.SetActive (false);
				main ();
		}

		public void BackHomeNO(){
				backhome.SetActive (false);
		}

		/// <summary>
		/// Restores normal time when closing this panel, which Start does not show or hide.
		/// </summary>
		public void CloseGood()
		{
				good.SetActive (false);
				Time.timeScale=1;
		}
}
