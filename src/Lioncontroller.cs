/*
 * Runs one timed lion level. The lion patrols between two points while a 30-second countdown runs,
 * and setshootbool starts its iTween charge. Reaching the "Finish" trigger begins an attack that
 * fails the level 11 s after the shot unless Deadlion ran first. Deadlion, success and fail show
 * panels, freeze time and request an ad through AndroidUnity.Instance, and success also advances
 * saved progress. Steps are chained with Invoke, which counts scaled time, so a delay scheduled
 * while timeScale is 0 waits until a handler such as CloseGood restores it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Lioncontroller : MonoBehaviour {
    public GameObject target1,target2;
    public bool shoot;
   
    public bool targ2,targ1;
    public float dis2, dis1;
    public Animator lion;
    public GameObject player, playergun, panel,blood;
    bool movebool;
    public GameObject deadcube;
    public float lionspeed;
    public GameObject fin;
    public float time1,time2;
    public int time3;
    public Text timeslot,killedlines;
    public GameObject gamepause;
    public int killed;
    public GameObject pausebtn;
    public GameObject Successpanel;
    public Text killsuccess;
      public bool d;
    public GameObject retry;
    public GameObject backhome;
    public GameObject good;

    int currentlevel;
	void OnEnable () {
        Time.timeScale = 1f;
        playergun.SetActive(true);
        currentlevel = 1;
        // The iTween motion is switched off half a second after enabling and is turned back on
        // only by setshootbool.
        Invoke("offitween", 0.5f);
        shoot = false;
        targ1 = false;
        targ2 = false;
        d = false;
        movebool = false;
        lionspeed = 1f;
        gamepause.SetActive(false);
        killed = 0;
        pausebtn.SetActive(true);
    }
    void offitween()
    {
        this.transform.GetComponent<iTween>().enabled=false;
    }
    void Update()
    {
        killedlines.text = killed + "";
        // Countdown from 30 using scaled scene time, so pausing with timeScale 0 stops it. At 12.7
        // s it shows 18.
        time3 = 30 - (int)Time.timeSinceLevelLoad;
        // From 30 s on, time3 is 0 or less, so the label keeps showing its last value of 1.
        if (time3 > 0)
        {
            timeslot.text = time3+"";
        }
        if (!shoot)
        {
            // Past 31 s with no shot, fail is scheduled. Fail deactivates this object, which ends
            // these Update calls.
            if (time3 < 0)
            {
                Invoke("fail", 0.1f);
            }
            // Distances are measured before this frame's move, so a zero appears on the frame
            // after arrival. MoveTowards lands exactly on the target once it is within one step,
            // which is what makes the == 0 tests reachable.
            dis2 = (transform.position - target2.transform.position).magnitude;
            dis1 = (transform.position - target1.transform.position).magnitude;

               // when moving in straight line

            if (!targ2)
            {
                // Ping-pong patrol at 2 units per second: head for target2 until it is reached,
                // then flip the flags so the next branch heads for target1, which flips them back.
                transform.LookAt(target2.transform.position);

                transform.position = Vector3.MoveTowards(transform.position, target2.transform.position, 2f * Time.deltaTime);

                if (dis2==0)
                {
                    targ2 = true;
                    targ1 = false;
                }
            }
            else if (!targ1)
            {

                transform.LookAt(target1.transform.position);

                transform.position = Vector3.MoveTowards(transform.position, target1.transform.position, 2f * Time.deltaTime);

                if (dis1 == 0)
                {
                    targ1 = true;
                    targ2 = false;
                }
            }

        }
    }
    public void setshootbool()
    {
        // A shot when time3 is 0 or below fails the level instead of starting the charge.
        if (time3 < 1)
        {
            Invoke("fail", 0.9f);
        }

        else
        {
            // Start time of the charge, read by attack2 to time the attack window.
            time1 = Time.timeSinceLevelLoad;
            // Setting shoot stops both the patrol and the timeout check in Update.
            shoot = true;
            this.transform.GetComponent<iTween>().enabled = true;
            lion.SetBool("idle", false);
            lion.SetBool("run", true);
            lion.SetBool("death", false);
            lion.SetBool("attack", false);
        }
     
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.transform.tag == "Finish")
        {
            // Stopping iTween here halts the lion where it touched the trigger.
            this.transform.GetComponent<iTween>().enabled = false;
            Invoke("attacktoplayer", 0f);
        }
    }
   public void attacktoplayer()
    {

        lion.SetBool("attack", true);
        lion.SetBool("idle", false);
        lion.SetBool("run", false);
        lion.SetBool("death", false);
        lion.speed = 0.1f;
        Invoke("attack2", 0f);
    }
   public void attack2()
    {
        // attack2 reschedules itself with zero delay and polls until Deadlion sets movebool,
        // speedlion sets d, or fail sets movebool.
        if (!d && !movebool)
        {
            lion.speed = 0.15f;
            // time2 is minus the seconds since the shot. For a shot at 5.0 s with the time now
            // 16.2 s, it is -11.2, which is below -11, so fail follows 0.4 s later.
            time2 = time1 - Time.timeSinceLevelLoad;
            if (time2 <-11)
            {
                lion.speed = 1;
                Invoke("fail", 0.4f);
            }
            Invoke("attack2", 0f);
        }

       
    }
    public void Deadlion()
    {
        
        Invoke("speedlion", 0f);
        killed = killed + 1;
        lion.speed = 1;
        // Setting movebool ends the attack2 polling loop.
        movebool = true;
        blood.SetActive(true);
        // The box collider is flattened to 1 × 0.1 × 1 and a Rigidbody is added, putting the body
        // under physics.
        BoxCollider BC=this.transform.GetComponent<Collider>() as BoxCollider;
        BC.size=new Vector3(1,0.1f,1);
        this.transform.GetComponent<iTween>().enabled = false;
        lion.SetBool("idle", false);
        lion.SetBool("run", false);
        lion.SetBool("attack", false);
        lion.SetBool("death", true);
        this.transform.gameObject.AddComponent<Rigidbody>();
        // Invoke uses scaled time and timeScale is set to 0 just below, so success waits until
        // CloseGood sets time back to 1.
        Invoke("success", 1f);
        good.SetActive(true);
        Time.timeScale = 0;
        AndroidUnity.Instance.ShowAd();
    }
    public void CloseGood()
    {
        good.SetActive(false);
        Time.timeScale = 1;
    }
   public void speedlion()
    {
        lion.speed = 1;
        Invoke("deadlion", 0f);
        d = true;
    }
   public void success()
    {
        killsuccess.text = killed + "";
        Time.timeScale = 0;
        // The default of 1 treats a fresh save as being at this level. Only then are Selection and
        // pass moved to 2, so replays never lower later progress.
        if (PlayerPrefs.GetInt(KeySave.pass, 1) == 1)
        {
            PlayerPrefs.SetInt("Selection", 2);
            PlayerPrefs.SetInt(KeySave.pass, 2);
        }
    

        Successpanel.SetActive(true);
        pausebtn.SetActive(false);

        AndroidUnity.Instance.ShowAd();
    }
    public void reset()
    {
        Application.LoadLevel("LionMission1");
    }
    public void next()
    {
        Application.LoadLevel("level2gameplay");
    }
   public void fail()
    {
        Time.timeScale = 0;
        // Deactivating the lion stops its Update and trigger handling. Setting shoot and movebool
        // also halts the patrol and the attack loop.
        this.gameObject.SetActive(false);
        shoot = true;
        movebool = true;
        playergun.SetActive(false);
        deadcube.SetActive(true);
        panel.SetActive(true);

        AndroidUnity.Instance.ShowAd();
    }
    public void restart()
    {
        Application.LoadLevel("LionMission1");
    }
    public void ShowRestrt()
    {
        retry.SetActive(true);
        AndroidUnity.Instance.ShowAd();
    }

    /// <summary>
    /// RestartOK and RestartNO answer the retry dialog opened by ShowRestrt; BackHomeOK and
    /// BackHomeNO do the same for BackHome.
    /// </summary>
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

    public void pause()
    {
        Time.timeScale = 0;
        gamepause.SetActive(true);
        pausebtn.SetActive(false);
        AndroidUnity.Instance.ShowAd();
    }
    public void resume()
    {
        Time.timeScale = 1;
        gamepause.SetActive(false);
        pausebtn.SetActive(true);
    }
    public void main()
    {
        Application.LoadLevel("Menu");
    }
}
