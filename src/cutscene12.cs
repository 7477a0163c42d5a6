/*
 * Each frame moves three objects toward their own targets at one shared rate: this object to
 * Tareget, lion1 to Tareget1 and lion2 to Tareget2.
 */
using UnityEngine;

public class cutscene12 : MonoBehaviour {
	public GameObject Tareget;
	public GameObject Tareget1;
	public GameObject Tareget2;

	public GameObject lion1;
	public GameObject lion2;

	public float speed;
	public GameObject lionsound;

	// Use this for initialization
	void Start () {
	
	} 
	
	// Update is called once per frame
	void Update () {
		// With speed 6 at 60 frames per second, step is 0.1, so each object advances 0.1 units per
		// frame.
		float step =  speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards (transform.position, Tareget.transform.position, step);
		lion1.transform.position = Vector3.MoveTowards (lion1.transform.position, Tareget1.transform.position, step);
		lion2.transform.position = Vector3.MoveTowards (lion2.transform.position, Tareget2.transform.position, step);
	
	}
}
