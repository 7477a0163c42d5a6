/*
 * Runs a lion that waits, follows an iTween path, then attacks a final target, along with the
 * level's kill counter and outcome panels. Start sets the iTween toggle to run after 0.1 s. That
 * call disables the iTween component and, 5 s later, moveline re-enables it and starts the run
 * animation. Touching a collider tagged "c2" switches to attack mode, which steps toward
 * finaltarget every 0.5 s through attackplayer. Deadlion counts a death into the static deadcount.
 * Two counted deaths schedule missionsuccess.
 */
using UnityEngine;
using UnityEngine.UI;

public class moveline2 : MonoBehaviour {

	public GameObject lion2;
	public Animator lion2anim;
	public GameObject finaltarget;
	public bool stop;
	public bool kill;
	public bool deadboth;
	int count;
	int attacksteps;
	bool isdead;
	public GameObject failp;
	/// <summary>
	/// Static, kept across scene loads; Start resets it to 0 after first copying it to killed.
	/// </summary>
	public static int deadcount;
	public GameObject success;
	public GameObject player;
		bool is_suc;


	public Text killed;
	// Use this for initialization
	void Start () {

		Time.timeScale = 1f;
		killed.text = deadcount + "";
				is_suc = false;
		player.SetActive (true);
		isdead = false;
		attacksteps=0;
		kill = false;
		Invoke ("lion2itween",0.1f);
		lion2anim.speed=1.0f;
		count=0;
		stop=false;
		deadcount=0;
		success.SetActive (false);
		failp.SetActive (false);
	}

	//lion2 itween
	public void lion2itween()
	{
				// Expects an iTween component on this same object; GetComponent returns null
				// without one.
				transform.GetComponent<iTween> ().enabled=false;
				Invoke ("moveline",5f);
	}
	//run
	public void moveline()
	{
		transform.GetComponent<iTween> ().enabled=true;
		lion2anim.SetBool ("run",true);
		lion2anim.SetBool ("idle",false);
		lion2anim.SetBool ("attack",false);
		lion2anim.SetBool ("death",false);
	}
	//after attack
			public void OnTriggerEnter(Collider col)
			{
				if(col.transform.tag=="c2")
					{
					Invoke("moveline22",0f);
					
					}
				
			}
						void Update ()
						{

								killed.text = deadcount + "";
								// Success is scheduled 2 s after the second death is counted.
								// is_suc, set inside missionsuccess, stops further scheduling.
								if (deadcount == 2) {
										if (!is_suc) {
												Invoke ("missionsuccess", 2f);

										}
					//admob
					AndroidUnity.Instance.ShowAd ();
								}
						}

			public void missionsuccess()
			{

				Time.timeScale=0;
				is_suc = true;
				success.SetActive (true);
				// Saved progress moves only from exactly 2 to 3.
				if (PlayerPrefs.GetInt (KeySave.pass)==2) 
				{
						PlayerPrefs.SetInt ("Selection", 3);
						PlayerPrefs.SetInt (KeySave.pass, 3);
				}
			
			//admob
			AndroidUnity.Instance.ShowAd ();
			}
			//attack process
	public void moveline22()
		{

		transform.GetComponent<iTween> ().enabled=false;
		transform.LookAt (finaltarget.transform.position);
		lion2anim.SetBool ("run",false);
		lion2anim.SetBool ("idle",false);
		lion2anim.SetBool ("attack",true);
		lion2anim.SetBool ("death",false);
		// Plays the attack animation at one fifth speed.
		lion2anim.speed = 0.2f;
		Invoke ("attackplayer",0f);
		}
		//fail

	public void fail(){
		Time.timeScale=0;
				failp.SetActive (true);

				//admob
				AndroidUnity.Instance.ShowAd ();
	}

	//player is attacked by lion to die
	public void attackplayer()
	{
		// After two attack steps with no kill or success the fail panel shows.
		if (attacksteps==2 && !isdead && !is_suc) 
		{
			// Invoked attack steps use scaled time. Once fail sets the time scale to 0, the 0.5 s
			// repeats stop.
			Invoke("fail",0f);
		}
		// Trace: on the first and second calls attacksteps goes 0 to 1 to 2. The third call, at
		// about 1 s, triggers fail if the lion is still alive. On the fifth call count is 5, so
		// stop is set.
		if(!kill && !stop){
		count ++;
		transform.LookAt (finaltarget.transform.position);
		// Called every 0.5 s rather than every frame, each step covers only 25 × deltaTime, about
		// 0.42 units at 60 fps.
		transform.position=Vector3.MoveTowards(transform.position,finaltarget.transform.position,25f*Time.deltaTime);
		attacksteps++;
		Invoke("attackplayer",0.5f);
		if(count>4)
		{
			lion2anim.speed=0.5f;
			stop=true;
		}
		
		}
		
		if(stop)
		{
			// Runs on every call made after stop is set, including the one from Deadlion. It
			// requires a level2lion1controller component on this object.
			transform.GetComponent<level2lion1controller>().missionfailpanel();
		}
				}
	//When only first lion dies so other is going to die
	public void Deadlion()
	{
		transform.GetComponent<iTween> ().enabled=false;
		deadcount ++;
		kill=true;
		stop=true;
		lion2anim.SetBool ("death",true);
		lion2anim.SetBool ("run",false);
		lion2anim.SetBool ("idle",false);
		lion2anim.SetBool ("attack",false);
		isdead=true;
		// With kill and stop already true, this call skips the step and goes straight to
		// missionfailpanel. isdead keeps the fail branch from firing.
		Invoke("attackplayer",0f);

	}
	//next
	public void next()
	{
		Application.LoadLevel ("level3gameplay");
	}
}
