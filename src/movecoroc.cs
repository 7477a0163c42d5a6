/*
 * Patrols back and forth between two targets until death stops it. targ2 false means it is heading
 * to target2. Arriving there sets targ2, which switches the heading to target1, and arriving at
 * target1 switches it back.
 */
using UnityEngine;

public class movecoroc : MonoBehaviour {
	
		public GameObject target1;
		public GameObject target2;

		public bool targ2,targ1,dead;

		public Animator crocodile;
		public float dis2,dis1;
	// Use this for initialization
	void Start () {
	
		targ1 = false;
		targ2 = false;
		dead = false;
	}

	void Update () {
		
			if(!dead)
		{

		// Distances are measured before this frame's move, so an arrival is detected the frame
		// after MoveTowards lands exactly on the target, where the distance is exactly 0.
		dis2=(transform.position - target2.transform.position).magnitude;
		dis1=(transform.position - target1.transform.position).magnitude;

		if(!targ2 )
		{
			transform.LookAt (target2.transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target2.transform.position, 2f* Time.deltaTime);

		   if(dis2==0){
				targ2=true;
				    targ1=false;
				}

		}

		else if(!targ1)
		{
			transform.LookAt (target1.transform.position);
			transform.position = Vector3.MoveTowards (transform.position, target1.transform.position, 2f* Time.deltaTime);

		 if(dis1==0){
			
			targ1=true;
			targ2=false;

			}
		}

		}

		}

		/// <summary>
		/// Only freezes movement and switches the animator; the object is not removed.
		/// </summary>
		public void death()
		{
				dead = true;
				crocodile.SetBool ("idle", false);
				crocodile.SetBool ("death", true);
		}

}
