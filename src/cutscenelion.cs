/*
 * Moves this object back and forth between target2 and target1 at two units per second, facing
 * each in turn, while a one-second loop keeps lionsound active.
 */
using UnityEngine;

public class cutscenelion : MonoBehaviour {

	public GameObject target1;
	public GameObject target2;
	public bool shoot;
	public bool targ2;
	public bool targ1;
	public float dis2;
	public float dis1;
	public GameObject lionsound;

	// Use this for initialization
	void Start () {
		// Both flags start true, so Update moves nothing until a targ flag is set false from
		// outside this code.
		targ1 = true;
		targ2 = true;

		lionsound.SetActive (false);

		Invoke ("sound", 0);

	}
	
	// Update is called once per frame
	void Update () {

		Time.timeScale = 0.7f;

		dis2=(transform.position-target2.transform.position).magnitude;
	
		dis1 = (transform.position - target1.transform.position).magnitude;

		if (!targ2) {

			transform.LookAt(target2.transform.position);
			transform.position = Vector3.MoveTowards(transform.position, target2.transform.position, 1 * Time.deltaTime*2);
			
		
			// The distance is measured before the move, and MoveTowards lands exactly on the
			// target, so this check passes on the frame after arrival and then switches to
			// target1.
			if(dis2==0)
			{
				targ2=true;
				targ1=false;
			}
		
		}
		
		else if(!targ1)
			
		{

			transform.LookAt(target1.transform.position);
			transform.position = Vector3.MoveTowards(transform.position, target1.transform.position, 1 * Time.deltaTime*2);
			
			
			
			if(dis1==0)
			{
				targ1=true;
				targ2=false;
			}
		}

	}

	public void sound()
	{
		// Re-enabled every second by the repeating invoke below.
		lionsound.SetActive (true);
		
		Invoke ("sound", 1);
	}
	
	public void level1gameplay()
	{ 
		Application.LoadLevel ("LionMission1");
	}
}
