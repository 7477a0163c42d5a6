/*
 * Plays the level 2 intro: lion1 moves toward target at 2 units per second every frame, while
 * Invoke chains slow time to 0.3, show and then hide a blur, and switch from cam1 to cam2. Begin
 * loads the gameplay scene.
 */
using UnityEngine;

public class lionlevel2cutscene : MonoBehaviour {


    public GameObject lion1;
    public GameObject cam1;
    public GameObject cam2;
    public GameObject target;

    public GameObject blur;
    public GameObject Btn;

    public Animator anim;
    // Use this for initialization
    void Start()
    {
        Time.timeScale = 1;
        Invoke("cutlion", 0.4f);
        
    }
    
   

    // Update is called once per frame
    void Update()
    {
        
        lion1.transform.position = Vector3.MoveTowards(lion1.transform.position, target.transform.position, 2 *Time.deltaTime);
        
    }

    public void cutlion()
    {
        Time.timeScale = 0.3f;
        // Invoke delays run on scaled time, so at a scale of 0.3 this 0.7 second delay takes about
        // 2.3 real seconds.
        Invoke("bluron", 0.7f);
     
    
    }

    public void bluron()
    {
    blur.SetActive (true);
        Invoke("cutlion2",1);
    }

    public void cutlion2()
    {
        Time.timeScale = 0.3f;
        blur.SetActive(false);
        
        
        cam1.SetActive(false);
        cam2.SetActive(true);
    
    
    }

    
    public void Begin()
    {
        Application.LoadLevel("level2gameplay");
       
    }

  


}
