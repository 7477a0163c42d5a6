/*
 * While reach is false, each frame records the distance to target in mag, faces the target and
 * moves toward it at two units per second, with the lion animator set to run.
 */
using UnityEngine;

public class l12move : MonoBehaviour {



	public GameObject target;
	public bool reach;
	public Animator lion;

	public float mag;

	// Use this for initialization
	void Start () {
		
		reach = false;
		lion.SetBool ("walk", false);
		lion.SetBool ("run", true);

	}
	
	// Update is called once per frame
	void Update () {
	
		if(reach==false)
		{
		mag =(transform.position-target.transform.position).magnitude;
		transform.LookAt(target.transform.position);
		transform.position = Vector3.MoveTowards (transform.position, target.transform.position, 1 * Time.deltaTime*2);
		}

	}
}
