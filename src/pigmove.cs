/*
 * Walks a pig back and forth between target2 and target1 at 2 units/s until death sets dead.
 * Arriving at target2 sets targ2 and sends it to target1. Arriving at target1 clears targ2 and
 * sends it back.
 */
using UnityEngine;

public class pigmove : MonoBehaviour {
	public GameObject target1;
	public GameObject target2;

	public bool targ2;
	public bool targ1;
	public Animator pig;
	public float dis2;
	public float dis1;
	public bool dead;

	// Use this for initialization
	void Start () {
		targ1 = false;
		targ2 = false;
		dead = false;
		}
	
	// Update is called once per frame
	void Update () {
		if (dead == false) {

						// Distances are measured before this frame's move, so arrival registers
						// one frame after the pig reaches the waypoint, when the distance reads
						// exactly 0.
						dis2 = (transform.position - target2.transform.position).magnitude;
						dis1 = (transform.position - target1.transform.position).magnitude;
		
						if (targ2 == false) {
			transform.LookAt (target2.transform.position);
								transform.position = Vector3.MoveTowards (transform.position, target2.transform.position, 2 * Time.deltaTime);

								if (dis2 == 0) {
										targ2 = true;
										targ1 = false;
								}
						} else if (targ1 == false) {
				transform.LookAt (target1.transform.position);
								transform.position = Vector3.MoveTowards (transform.position, target1.transform.position, 2 * Time.deltaTime);

								if (dis1 == 0) {
										targ1 = true;
										targ2 = false;
								}
						}
				}
	}
	public void death(){
		dead = true;
		pig.SetBool ("idle", false);
		pig.SetBool ("death", true);
		}
}
