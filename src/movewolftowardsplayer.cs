/*
 * Moves a wolf toward the player in distance bands until DeadWolf sets fordead. Beyond 2.7 units
 * it walks at 5 units/s. Between 2.5 and 2.7 it howls and creeps at 0.1 until foranim latches.
 * Inside that, all animator flags are cleared at normal speed.
 */
using UnityEngine;

public class movewolftowardsplayer : MonoBehaviour {

	public Animator wolf;
	public GameObject blood;
	public GameObject player;
	public GameObject cam;
	public bool foranim;
	public bool fordead;
	public GameObject panel;

	// Use this for initialization
	void Start () {
		foranim = false;
		fordead = false;
		wolf.SetBool ("idle", false);
		wolf.SetBool ("walk", true);
		
	}

	public void DeadWolf(){
		
		Debug.Log("yaehoo");
		wolf.SetBool ("howl", false);
		wolf.SetBool ("death", true);
		blood.SetActive (true);
		wolf.SetBool ("idle", false);
		wolf.SetBool ("walk", false);
		wolf.SetBool ("howl", false);
		wolf.speed = 0.4f;
		fordead = true;
		
	}
	
	// Update is called once per frame
	void Update () {

		float distt = (transform.position -player.transform.position).magnitude;
		if (distt < 2.5) {
			Debug.Log("less than 2.50");
				}
		// Branch order matters: at 2.6 the howl branch wins while foranim is false. Once the wolf
		// gets within 2.5, the last branch sets foranim, and from then on 2.6 also falls to the
		// last branch.
		if (distt>2.7 && !fordead) {

			transform.LookAt(player.transform.position);
			transform.position=Vector3.MoveTowards(transform.position,player.transform.position,5*Time.deltaTime);
				} else if (distt > 2.5 && !foranim && !fordead) {

			wolf.SetBool ("idle", false);
			wolf.SetBool ("walk", false);
			wolf.SetBool ("howl", true);
			wolf.speed=0.2f;

			transform.LookAt(player.transform.position);
			transform.position=Vector3.MoveTowards(transform.position,player.transform.position,0.1f*Time.deltaTime);
			
				} else if (distt < 2.7 && !fordead) {

			foranim=true;
			wolf.SetBool ("idle", false);
			wolf.SetBool ("walk", false);
			wolf.SetBool ("howl", false);
			wolf.speed=1f;


				}
	
	}

	public void dead(){

		panel.SetActive (true);
	}
}
