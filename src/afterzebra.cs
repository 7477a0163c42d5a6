/*
 * Drives a chasing animal along a fixed waypoint route, counts hits against it, and handles the
 * level's pause, success and navigation panels. Update walks target[0] through target[17] in
 * order, using flags t1 to t18, one per waypoint reached, and adds extra speed when Zebra is
 * within 5 units. The third gethit1 call kills the animal. dead freezes time behind the good
 * panel, and success, delayed by scaled time, then saves progress and shows its panel unless
 * movezebra.d is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class afterzebra : MonoBehaviour
{
    public Animator l;
    /// <summary>
    /// Needs at least 18 entries, since Update indexes 0 through 17.
    /// </summary>
    public GameObject[] target;
    /// <summary>
    /// Flag tN turns true when the body stands exactly on target[N-1]. It is not cleared again
    /// until Start runs in a new scene.
    /// </summary>
    public bool t1, t2, t3, t4, t5, t6, t7, t8, t9, t10, t11, t12, t13, t14, t15, t16, t17, t18, t19;
    /// <summary>
    /// Hits taken so far; death comes on exactly the third.
    /// </summary>
    public int count;
    public bool isdead;
    public GameObject Zebra;
    public GameObject pause, pausep; 
    public GameObject succ;
    /// <summary>
    /// Static fields outlive scene reloads, which is why Start clears this one.
    /// </summary>
    public static bool s;
    public GameObject retry;
    public GameObject backhome;
    public GameObject good;
    // Use this for initialization
    void Start()
    {
        s = false;
        succ.SetActive(false);
        // timeScale carries across scene loads, and this script's panels can leave it at 0, so a
        // reloaded level would otherwise begin frozen.
        Time.timeScale = 1;
        isdead = false;
        pause.SetActive(true);
        pausep.SetActive(false);
        t1 = t2 = t3 = t4 = t5 = t6 = t7 = t8 = t9 = t10 = t11 = t12 = t13 = t14 = t15 = t16 = t17 = t18 = t19 = false;
        count = 0;
    }

    /// <summary>
    /// pauseon and resume toggle timeScale and swap the pause button for the pause panel and back.
    /// </summary>
    public void pauseon()
    {
        Time.timeScale = 0;
        pause.SetActive(false);
        pausep.SetActive(true);
        
        AndroidUnity.Instance.ShowAd();
    }
    public void resume()
    {
        Time.timeScale = 1;
        pause.SetActive(true);
        pausep.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {
        if (!isdead)
        {
            // Exact equality works because MoveTowards lands exactly on a waypoint once it is
            // within one step.
            if (this.transform.position == target[0].transform.position)
            {
                t1 = true;
            }
            if (this.transform.position == target[1].transform.position)
            {
                t2 = true;
            }
            if (this.transform.position == target[2].transform.position)
            {
                t3 = true;
            }
            if (this.transform.position == target[3].transform.position)
            {
                t4 = true;
            }
            if (this.transform.position == target[4].transform.position)
            {
                t5 = true;
            }
            if (this.transform.position == target[5].transform.position)
            {
                t6 = true;
            }
            if (this.transform.position == target[6].transform.position)
            {
                t7 = true;
            }
            if (this.transform.position == target[7].transform.position)
            {
                t8 = true;
            }
            if (this.transform.position == target[8].transform.position)
            {
                t9 = true;
            }
            if (this.transform.position == target[9].transform.position)
            {
                t10 = true;
            }
            if (this.transform.position == target[10].transform.position)
            {
                t11 = true;
            }
            if (this.transform.position == target[11].transform.position)
            {
                t12 = true;
            }
            if (this.transform.position == target[12].transform.position)
            {
                t13 = true;
            }
            if (this.transform.position == target[13].transform.position)
            {
                t14 = true;
            }
            if (this.transform.position == target[14].transform.position)
            {
                t15 = true;
            }
            if (this.transform.position == target[15].transform.position)
            {
                t16 = true;
            }
            if (this.transform.position == target[16].transform.position)
            {
                t17 = true;
            }
            if (this.transform.position == target[17].transform.position)
            {
                t18 = true;
            }

            // Each block below fires only when the first k flags are true and the rest false, so
            // at most one of them moves the body each frame, toward target[k]. For example, after
            // target[0] and target[1] are reached, t1 and t2 are true, and only the block heading
            // to target[2] matches.
            if (!t1 && !t2 && !t3 && !t4 && !t5 && !t6 && !t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18)
            {
                transform.LookAt(target[0].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[0].transform.position, 3 * Time.deltaTime);
            }
            if (t1 && !t2 && !t3 && !t4 && !t5 && !t6 && !t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18)
            {
                transform.LookAt(target[1].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[1].transform.position, 3 * Time.deltaTime);
            }

            if (t1 && t2 && !t3 && !t4 && !t5 && !t6 && !t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18)
            {
                transform.LookAt(target[2].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[2].transform.position, 3 * Time.deltaTime);

            }

            if (t1 && t2 && t3 && !t4 && !t5 && !t6 && !t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18)
            {
                transform.LookAt(target[3].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[3].transform.position, 3 * Time.deltaTime);
            }

            if (t1 && t2 && t3 && t4 && !t5 && !t6 && !t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18)
            {
                transform.LookAt(target[4].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[4].transform.position, 3 * Time.deltaTime);

            }
            if (t1 && t2 && t3 && t4 && t5 && !t6 && !t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18)
            {
                transform.LookAt(target[5].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[5].transform.position, 3 * Time.deltaTime);
            }

            if (t1 && t2 && t3 && t4 && t5 && t6 && !t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18)
            {
                transform.LookAt(target[6].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[6].transform.position, 3 * Time.deltaTime);

            }
            if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && !t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18)
            {
                transform.LookAt(target[7].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[7].transform.position, 3 * Time.deltaTime);

            }
            if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && !t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18)
            {
                transform.LookAt(target[8].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[8].transform.position, 3 * Time.deltaTime);

            }
            if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && !t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18)
            {
                transform.LookAt(target[9].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[9].transform.position, 3 * Time.deltaTime);
            }

            if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && !t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18)
            {
                transform.LookAt(target[10].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[10].transform.position, 3 * Time.deltaTime);
            }
            // The legs to target[11] and target[14] run at 10 units per second instead of 3.
            if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && t11 && !t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18)
            {
                transform.LookAt(target[11].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[11].transform.position, 10 * Time.deltaTime);
            }
            if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && t11 && t12 && !t13 && !t14 && !t15 && !t16 && !t17 && !t18)
            {
                transform.LookAt(target[12].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[12].transform.position, 3 * Time.deltaTime);
            }
            if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && t11 && t12 && t13 && !t14 && !t15 && !t16 && !t17 && !t18)
            {
                transform.LookAt(target[13].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[13].transform.position, 3 * Time.deltaTime);
            }
            if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && t11 && t12 && t13 && t14 && !t15 && !t16 && !t17 && !t18)
            {
                transform.LookAt(target[14].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[14].transform.position, 10 * Time.deltaTime);
            }
            if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && t11 && t12 && t13 && t14 && t15 && !t16 && !t17 && !t18)
            {
                transform.LookAt(target[15].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[15].transform.position, 3 * Time.deltaTime);
              
            }
            if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && t11 && t12 && t13 && t14 && t15 && t16 && !t17 && !t18)
            {
                transform.LookAt(target[16].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[16].transform.position, 3 * Time.deltaTime);
            }

            // Once target[17] is reached, t18 is true, no block matches, and waypoint travel
            // stops.
            if (t1 && t2 && t3 && t4 && t5 && t6 && t7 && t8 && t9 && t10 && t11 && t12 && t13 && t14 && t15 && t16 && t17 && !t18)
            {
                transform.LookAt(target[17].transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[17].transform.position, 3 * Time.deltaTime);
            }
            // Within 5 units of Zebra the body turns to face Zebra but still steps toward
            // target[17] at 7 units per second. This is added to any waypoint step this frame: at
            // 60 fps, 0.05 plus about 0.117 units. The branch still applies after the route has
            // ended.
            if ((Zebra.transform.position - transform.position).magnitude < 5)
            {
                transform.LookAt(Zebra.transform.position);
                transform.position = Vector3.MoveTowards(transform.position, target[17].transform.position, 7 * Time.deltaTime);
            }
        }
    }

    public void gethit1()
    {
        // count rises on every call, even after death, but only the value 3 triggers dead, so a
        // fourth hit does not run it again.
        count++;
        if (!isdead)
        {
            l.SetBool("gethit", true);
            l.SetBool("run", false);
            l.SetBool("death", false);
            // run restores the run animation 0.3 s after the hit pose.
            Invoke("run", 0.3f);
        }
       
        if (count == 3)
        {
            isdead = true;
            // On the third hit, dead's CancelInvoke drops the run just scheduled above, so the hit
            // pose is not replaced by running before the death animation shows.
            Invoke("dead", 0);
        }
    }
    public void dead()
    {
        CancelInvoke();
        l.SetBool("gethit", false);
        l.SetBool("run", false);
        l.SetBool("death", true);
        // timeScale is set to 0 next, so this success waits until CloseGood sets it back to 1.
        Invoke("success", 1f);
        good.SetActive(true);
        Time.timeScale = 0;
        AndroidUnity.Instance.ShowAd();
    }

    public void success()
    {
        s = true;
        // When movezebra.d is true, setting s is the only effect of this call.
        if (!movezebra.d)
        {
            // GetInt defaults to 0 here, so only a save standing at exactly 7 advances to 8.
            // Replaying from a later save leaves progress unchanged.
            if (PlayerPrefs.GetInt(KeySave.pass) == 7)
            {
                PlayerPrefs.SetInt("Selection", 8);
                PlayerPrefs.SetInt(KeySave.pass, 8);
            }
            
        Time.timeScale = 0;
        succ.SetActive(true);
        AndroidUnity.Instance.ShowAd();
        }
    }
    public void restart()
    {
        Application.LoadLevel("level7gameplay");
    }
    public void run()
    {
        l.SetBool("gethit", false);
        l.SetBool("run", true);
        l.SetBool("death", false);
    }
    
   
    public void mainp()
    {
        Application.LoadLevel("Menu");
    }

    public void next()
    {
        Application.LoadLevel("level8gameplay");
    }

    /// <summary>
    /// ShowRestrt and BackHome only open confirm dialogs along with an ad. The OK handlers close
    /// the dialog and load a scene, and the NO handlers just close it.
    /// </summary>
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
        mainp();
    }

    public void BackHomeNO()
    {
        backhome.SetActive(false);

    }
    public void CloseGood()
    {
        // Closing this panel restores time, which is what lets the delayed success fire.
        good.SetActive(false);
        Time.timeScale = 1;
    }
}
