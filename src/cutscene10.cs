/*
 * Runs a timed camera cut. Update glides this object toward Tareget at speed units per second.
 * Three seconds after enabling, usama swaps cam1 for cam2 and starts the lion walking toward
 * Tareget1.
 */
using UnityEngine;

public class cutscene10 : MonoBehaviour {

	public GameObject Tareget;
	public GameObject Tareget1;
	public float speed;

	public GameObject lion;
	public GameObject cam1;
	public GameObject cam2;

	// Use this for initialization
	void OnEnable () {
	
		Invoke ("usama", 3);
	}

	public void usama()
	{
		cam1.SetActive (false);
		cam2.SetActive (true);
		Invoke ("movelion2", 0);
	}
	
	// Update is called once per frame
	void Update () {
		float step =  speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards (transform.position, Tareget.transform.position, step);
	}

	public void movelion2()
	{
		lion.transform.position = Vector3.MoveTowards (lion.transform.position, Tareget1.transform.position, 1 * Time.deltaTime);
		// The zero-delay re-invoke repeats this step on later frames, so the lion keeps moving at
		// one unit per second.
		Invoke ("movelion2", 0);
	}
}
