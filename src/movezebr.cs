/*
 * Moves this object toward Tareget at speed units/s every frame and plays a short camera sequence.
 * Three seconds after Start, oncam3 switches to cam3, hides Zebra and starts the ali run
 * animation. Three seconds later both lions start moving toward Tareget at 1 unit/s. movelion and
 * movelion2 re-invoke themselves with no delay, so they keep stepping without Update.
 */
using UnityEngine;

public class movezebr : MonoBehaviour {
	public GameObject Tareget;
	public float speed;

	public Animator ali;
	public GameObject zeb2;
	public GameObject Zebra;

	public GameObject cam2;
	public GameObject cam3;
	public GameObject cam1;
	public GameObject lion;
	public GameObject lion2;

	// Use this for initialization
	void Start () {
		zeb2.SetActive (true);
		Invoke ("oncam3", 3);
		
	}

	public void oncam2(){
		cam1.SetActive (false);
		cam2.SetActive (true);
		cam3.SetActive (false);
		lion.SetActive (true);
		lion2.SetActive (true);
	}
	public void oncam3(){
		zeb2.SetActive (true);
		cam1.SetActive (false);
		cam2.SetActive (false);
		cam3.SetActive (true);
		Zebra.SetActive (false);
		ali.SetBool ("Idle", false);
		ali.SetBool ("run", true);
		Invoke ("movelion", 3);
		Invoke ("movelion2", 3);
	}

	public void movelion(){
		lion.transform.position=Vector3.MoveTowards(lion.transform.position,Tareget.transform.position,1*Time.deltaTime);
		Invoke ("movelion", 0);
		}

	public void movelion2(){
		lion2.transform.position=Vector3.MoveTowards(lion2.transform.position,Tareget.transform.position,1*Time.deltaTime);
		Invoke ("movelion2", 0);
		
		
	}
	// Update is called once per frame
	void Update () {

		float step = speed * Time.deltaTime; 
		
		transform.position=Vector3.MoveTowards(transform.position,Tareget.transform.position,step);
	
	}
}
