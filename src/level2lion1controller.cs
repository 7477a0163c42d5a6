/*
 * Controls level 2's first lion together with the level timer and menus. An iTween component moves
 * the lion until it enters a trigger tagged c1; offitween then disables that component and starts
 * jumpattack and attack, which call each other to step the lion toward lion1targetplayer at 1 unit
 * per second. Once 11.5 seconds have passed since the level loaded, attack shows deadcam and the
 * fail panel and stops. deadline ends the loop early, shows blood and adds to moveline2.deadcount.
 */
using UnityEngine;
using UnityEngine.UI;

public class level2lion1controller : MonoBehaviour {

	public GameObject lion1targetplayer;
	public Animator lion1;
	public Animator lion2anim;
	
	
	public GameObject  targetlast;
	
	public bool kill;
	

	
	public GameObject blood;
	
	public float time1;
	public float time2;
	
	public GameObject Missionfail;
	public GameObject deadcam;
	
	public GameObject player;
	
	public GameObject lion2;

    public float time3;
    public Text time;
    public GameObject pausepanel;

    public GameObject retry;
    public GameObject backhome;
    public GameObject good;
    // Use this for initialization
	void Start () {
		kill = false;
		
		blood.SetActive (false);
		deadcam.SetActive (false);
		
		player.SetActive (true);

        Time.timeScale = 1;
        pausepanel.SetActive(false);
	}
	 
	// Update is called once per frame
	void Update () {
	        // The cast truncates the seconds: at 29.7 seconds time3 is 1, at 30.4 it is 0 and
	        // neither branch runs, and from 31 on it is negative and the fail panel is requested
	        // each frame.
	        time3 = 30 - (int)(Time.timeSinceLevelLoad);
	    if(time3 > 0)
	    {
	        time.text = time3+"";
	    }
	    if (time3 < 0)
	    {
	        Invoke("missionfailpanel", 0);
	    }
	}
	public void OnTriggerEnter(Collider col)
	{
		
		
		if(col.transform.tag=="c1")
		{
			Invoke ("offitween", 0);
		}
		
		
		
	}
	
	void offitween()
	{
		this.transform.GetComponent<iTween> ().enabled = false;
		
		Invoke ("jumpattack", 0);
	}
	
	public void jumpattack()
	{
		
		
		lion1.SetBool ("run", false);
		lion1.SetBool ("attack", true);
		lion1.SetBool ("death", false);
		lion1.speed = 0.5f;
		Invoke ("attack", 0);
		
		
	}
	public void attack()
	{
		
		time1 = Time.timeSinceLevelLoad;

        if (time1 > 11.5f)
		{
            
		
	        deadcam.SetActive (true);
			
			
	        Invoke ("missionfailpanel", 0);
		
	        kill = true;

		}
		
		if(!kill)
		{
			
			transform.position = Vector3.MoveTowards(transform.position, lion1targetplayer.transform.position, 1*Time.deltaTime);
			Invoke("jumpattack",0);
			
			
		}
		
		
	}

    public void missionfailpanel()
	{
		// The activeSelf check shows the panel and calls ShowAd only once, even though Update and
		// attack request it repeatedly.
		if (!Missionfail.activeSelf) {
			Missionfail.SetActive (true);
			AndroidUnity.Instance.ShowAd();
		}
	}
	public void restart()
	{
		Application.LoadLevel("level2gameplay");
	}
	
	
	public void deadline()
	{
		this.transform.GetComponent<iTween> ().enabled = false;
		// Cancels the pending jumpattack and attack chain and any missionfailpanel call already
		// queued, which is what halts the lion once it is killed.
		CancelInvoke ();
		
		blood.SetActive (true);
		kill = true;
		lion1.SetBool ("death", true);
		lion1.SetBool ("run", false);
		lion1.SetBool ("attack", false);
		lion1.speed = 1;
		moveline2.deadcount++;
		
	}

    public void pause()
    {
        pausepanel.SetActive(true);
        Time.timeScale = 0;
        AndroidUnity.Instance.ShowAd();
    }

    public void resume()
    {
        pausepanel.SetActive(false);
        Time.timeScale = 1;
    }
    public void main()
    {
        Application.LoadLevel("Menu");
    }

    public void ShowRestrt()
    {
        retry.SetActive(true);
        AndroidUnity.Instance.ShowAd();
    }
    public void RestartOK()
    {
        retry.SetActive(false);
        restart();
    }
    public void RestartNO()
    {
        retry.SetActive(false);
    }

    public void BackHome()
    {
        backhome.SetActive(true);
        AndroidUnity.Instance.ShowAd();
    }
    public void BackHomeOK()
    {
        backhome.SetActive(false);
        main();
    }
    public void BackHomeNO()
    {
        backhome.SetActive(false);
    }

    public void CloseGood()
    {
        good.SetActive(false);
        Time.timeScale = 1;
    }
}
