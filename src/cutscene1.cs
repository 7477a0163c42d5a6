/*
 * Plays an intro cutscene in three timed shots. Start shows the zebra on camera1; cam2, 5 s later,
 * switches to the lions on camera2. cam3 follows 2 s after that, showing the second zebra, the
 * target and camera3, and starting both lion movers. Update meanwhile moves this object toward
 * target at speed units per second. Each mover reschedules itself with zero delay, so it acts as a
 * per-frame loop that sets the run animation and moves its lion toward target at 1 unit per
 * second.
 */
using UnityEngine;

public class cutscene1 : MonoBehaviour {
    public GameObject zebra, zebra2, lion,lion2;
    public GameObject target;
    public GameObject camera1, camera2,camera3;
    public Animator move,lionmove,lionmove2;
    public float speed;
    public GameObject zebrasound;
	// Use this for initialization
	void Start () {
        zebrasound.SetActive(true);
        zebra.SetActive(true);
        zebra2.SetActive(false);
        lion.SetActive(false);
        lion2.SetActive(false);
        target.SetActive(false);
        camera1.SetActive(true);
        camera2.SetActive(false);
        camera3.SetActive(false);
        Invoke("cam2", 5);
	}

    void Update () {
        float step = speed * Time.deltaTime;
        // target starts inactive, but MoveTowards only reads its transform position, so the
        // movement still works.
        transform.position = Vector3.MoveTowards(transform.position, target.transform.position, step);
        
	}
    public void cam2()
    {
        zebrasound.SetActive(false);
        zebra.SetActive(false);
        zebra2.SetActive(false);
        lion.SetActive(true);
        lion2.SetActive(true);
        target.SetActive(false);
        camera1.SetActive(false);
        camera2.SetActive(true);
        camera3.SetActive(false);
        Invoke("cam3", 2);
    }
    public void cam3()
    {
        zebra.SetActive(false);
        zebra2.SetActive(true);
        lion.SetActive(true);
        lion2.SetActive(true);
        target.SetActive(true);
        camera1.SetActive(false);
        camera2.SetActive(false);
        camera3.SetActive(true);
        move.SetBool("idle", false);
        move.SetBool("run", true);
        // These zero-delay Invokes start both loops. Nothing in this class cancels them, so they
        // run for the life of the component.
        Invoke("lionmover", 0);
        Invoke("lionmover2", 0);
    }

    // lion mover 1
    public void lionmover()
    {
        lionmove.SetBool("roar", false);
        lionmove.SetBool("run", true);
        lion.transform.position = Vector3.MoveTowards(lion.transform.position, target.transform.position, 1 * Time.deltaTime);
        Invoke("lionmover", 0);

    }
        // lion mover 2
    public void lionmover2()
    {
        lionmove2.SetBool("roar", false);
        lionmove2.SetBool("run", true);
        lion2.transform.position = Vector3.MoveTowards(lion2.transform.position, target.transform.position, 1 * Time.deltaTime);
        Invoke("lionmover2", 0);
    }
}
