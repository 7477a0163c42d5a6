/*
 * Each frame drives a lion toward ltarget at two units per second. Once the lion is within 3
 * units, this human turns to face it and moves toward target. dead appears when the two positions
 * coincide.
 */
using UnityEngine;

public class humancontroller : MonoBehaviour {

	public float des;

	public Animator human;
	public GameObject Lion;
	
	public GameObject target;
	public GameObject ltarget;
	public GameObject dead;
	
	public bool reach;
	public Animator lion;

	// Use this for initialization
	void Start () {

		human.SetBool ("idle", false);
		human.SetBool ("run", false);
		human.SetBool ("fire", true);
		
		reach = false;
		lion.SetBool ("walk", false);
		lion.SetBool ("run", true);
		dead.SetActive (false);	
	}
	
	// Update is called once per frame
	void Update () {
		des = (transform.position - Lion.transform.position).magnitude;

		if ( des < 3) {
				
			transform.LookAt (Lion.transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target.transform.position, 1 * Time.deltaTime * 2);
		}

		// des is read before either object moves this frame, so it is exactly zero only if the
		// positions already matched at the end of the previous frame.
		if (des == 0) {
			dead.SetActive (true);
		}
		
		// The lion faces ltarget as it runs there.
		Lion.transform.LookAt (ltarget.transform.position);
		Lion.transform.position = Vector3.MoveTowards (Lion.transform.position, ltarget.transform.position, 1 * Time.deltaTime * 2);		
		
		
		
	}
}
