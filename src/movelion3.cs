/*
 * Drives a lion that heads for target1 and also runs the level's pause, win and lose panels. Each
 * frame, Update picks a movement from the flags. The lion walks at 2 units/s and runs at 3 once
 * run sets isrun. After any hit it also moves toward back at 5, and once it reaches back it moves
 * toward movedown at 15. Reaching target1 or movedown sets fail and queues failp. gethit1
 * schedules dead on the third hit, and dead raises the static deadcount. When deadcount reaches 3,
 * missionsuccess freezes time, shows success and unlocks level 4 in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class movelion3 : MonoBehaviour {

	public GameObject target1;
	public Animator l3;
	public int count;
	public bool isrun;
	public bool isdead;
	public GameObject blood;
	public bool ret;
	public GameObject back;
	public bool hit1;
	public bool down;
	public GameObject movedown;
	public bool fail;
	public GameObject failpanel;
	/// <summary>
	/// Static, so every movelion3 in the scene adds to the same tally and three deaths in total win
	/// the level; each instance's Start resets it to 0.
	/// </summary>
	public static int deadcount;
	public GameObject success;
	public GameObject pausepanel;
	public GameObject pausebtn;
	public GameObject player;
	/// <summary>
	/// Set once the win starts; failp checks it so a lion arriving after the win shows no fail
	/// panel.
	/// </summary>
	bool is_suc;
	public Text killed;
	public GameObject retry;
	public GameObject backhome;
	public GameObject good;

	// Use this for initialization
	void Start () {
		// timeScale is global and stays at 0 after a pause, fail or win, so a reloaded scene would
		// start frozen without this.
		Time.timeScale=1;
		is_suc=false;
		deadcount=0;
		killed.text = deadcount+"";
		down = false;
		isrun = false;
		count = 0;
		isdead = false;
		blood.SetActive (false);
		hit1 = false;
		fail=false;
		failpanel.SetActive (false);
		pausepanel.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {

		if (!fail) {
			if(isrun==false && isdead==false){
			transform.LookAt(target1.transform.position);
			transform.position=Vector3.MoveTowards(transform.position,target1.transform.position,2*Time.deltaTime);

		}

			if (isrun == true && isdead == false) {
				transform.LookAt (target1.transform.position);
				transform.position = Vector3.MoveTowards (transform.position, target1.transform.position, 3 * Time.deltaTime);
			
		}

			// Once both hit1 and isrun are true, this runs in the same frame as the block above,
			// so each frame the lion steps 3 toward target1 and then 5 toward back.
			if(hit1==true && isdead==false){
			transform.LookAt(back.transform.position);
			transform.position=Vector3.MoveTowards(transform.position,back.transform.position,5*Time.deltaTime);
		
		}


		// MoveTowards lands exactly on its goal once it is within one step, so this equality trips
		// on arrival; down then stays true.
		if(transform.position==back.transform.position){

			down=true;
		}

		if(down==true && fail==false && !fail && isdead==false){
			transform.LookAt(movedown.transform.position);
			transform.position=Vector3.MoveTowards(transform.position,movedown.transform.position,15*Time.deltaTime);
		}

		// Setting fail stops the whole outer block from the next frame, so movement and these
		// checks end here.
		if (transform.position == target1.transform.position) {
			fail=true;
			Invoke("failp",0);
		}
		if (transform.position == movedown.transform.position) {

			fail=true;
			Invoke("failp",0);
	
		}

			killed.text = deadcount+"";

			// is_suc guards against re-invoking each frame; it is set here and again in
			// missionsuccess, so the success panel and ad fire once.
			if (deadcount == 3 && !is_suc) {
				Invoke("missionsuccess",0);
				is_suc=true;
			}
		}
	}
	public void next(){
		
		Application.LoadLevel("level4gameplay");
	}
	public void missionsuccess(){
		is_suc=true;
		if (!fail) {
			Time.timeScale=0;
			success.SetActive (true);
			
		AndroidUnity.Instance.ShowAd();
			// Advances progress only when the stored level is exactly 3, so a replay with higher
			// saved progress leaves it unchanged.
			if(PlayerPrefs.GetInt(KeySave.pass) == 3)
		{
				PlayerPrefs.SetInt("Selection", 4);
				PlayerPrefs.SetInt(KeySave.pass, 4);
			}
		
	}
	}
	public void pause(){

		Time.timeScale = 0;
		pausepanel.SetActive (true);
		pausebtn.SetActive (false);
		AndroidUnity.Instance.ShowAd();

	}
	public void resume(){
		
		Time.timeScale = 1;
		pausepanel.SetActive (false);
		pausebtn.SetActive (true);

	}
	public void restart(){

		Application.LoadLevel ("level3gameplay");
	}
	public void failp(){
		if (!is_suc) {
			
			Time.timeScale = 0;
			failpanel.SetActive (true);
			
		AndroidUnity.Instance.ShowAd();
	}
	}
	public void main(){

		Application.LoadLevel ("Menu");
	}
	/// <summary>
	/// Every hit before death plays the hit animation and switches to running after 0.5 s; on the
	/// third hit the lion is marked dead, and dead runs at 0.5 s as well.
	/// </summary>
	public void gethit1(){

		count++;
		hit1 = true;

		// After death, further hits no longer touch the animator but still raise count.
		if (!isdead) {
			l3.SetBool ("walk", false);
			l3.SetBool ("hit", true);
			l3.SetBool ("run", false);
			l3.SetBool ("death", false);
			Invoke ("run", 0.5f);
		}

		// Exact match, so hits after the third do not schedule dead again.
		if (count == 3) {
						isdead = true;
						Invoke ("dead", 0.5f);
				}
		}
	
	public void dead(){
		deadcount++;
		// Half animator speed slows the death clip.
		l3.speed = 0.5f;
		l3.SetBool ("walk", false);
		l3.SetBool ("hit", false);
		l3.SetBool ("run", false);
		l3.SetBool ("death", true);
		blood.SetActive (true);
		


	}
	public void run(){

		l3.SetBool ("hit", false);
		l3.SetBool ("walk", false);
		l3.SetBool ("run", true);
		l3.SetBool ("death", false);
		isrun = true;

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
		main ();
		
		
	}
	
	public void BackHomeNO()
	{
		backhome.SetActive (false);
		
	}
	
	public void CloseGood()
	{
		// Restores normal time that the pause or success paths set to 0.
		good.SetActive (false);
		Time.timeScale = 1;
		
	}
}
