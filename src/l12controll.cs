/*
 * Drives a chase in two phases, switched by the third flag. First the Lion object runs at Human1.
 * When the distance drops under 4, Human1 faces the Lion and moves toward Human2. Under 2, Human1
 * and Human2 are hidden, Human3 turns to face the Lion, and from then on the Lion runs at Human3.
 */
using UnityEngine;

public class l12controll : MonoBehaviour {
	
	public GameObject Lion;
	public GameObject Human1;
	public GameObject Human2;
	
	public GameObject Human3;
	public GameObject cow;
	
	
	public GameObject target1;
	public GameObject target2;
	public GameObject target3;
	
	public Animator h1;
	public Animator h2;
	public Animator h3;
	public Animator lion;
	
	public GameObject dead;
	
	public float lionspeed;
	public float humanspeed;
	
	public bool t1;
	public bool t2;
	public bool t3;

	public float des;

	public bool third;


	
	// Use this for initialization
	void Start () {
		
		t1 = false;
		t2 = false;
		t3 = false;
		
		h1.SetBool ("idle", false);
		h1.SetBool ("run", false);
		
		h1.SetBool ("runback", false);
		h1.SetBool ("fire", true);
		third = false;
	

	}

	public void death()
	{
		Debug.Log ("hamdullah");
	}

	
	// Update is called once per frame
	void Update () {





		  
		if (third == false) {

		// Measured from the transform of the lion Animator component, not from the Lion object, to
		// Human1. After third turns true, it is no longer updated.
		des = (lion.transform.position - Human1.transform.position).magnitude;






			// All three flags are set false in Start and this class never changes them, so this
			// chase runs every frame of the first phase.
			if (t1 == false && t2 == false && t3 == false) {

				
				Lion.transform.LookAt (Human1.transform.position);
				Lion.transform.position = Vector3.MoveTowards (Lion.transform.position, Human1.transform.position, lionspeed * Time.deltaTime);
			
			}
			
		
		if(des<4)
		{
			h1.SetBool ("idle", false);
			h1.SetBool ("run", false);
			h1.SetBool ("fire", true);

			Human1.transform.LookAt (Lion.transform.position);
			Human1.transform.position = Vector3.MoveTowards (Human1.transform.position, Human2.transform.position, lionspeed * Time.deltaTime);
		}

		
		// Runs in the same frame as the 4-unit branch, so at this distance both Human1's move and
		// the switch to the third phase take effect together.
		if(des<2)
		{
			Human1.SetActive(false);
			Human2.SetActive(false);
			Human3.transform.LookAt(Lion.transform.position);
			third = true;
		}
		}




		// Checked after the block above, so the chase toward Human3 starts on the very frame third
		// is set.
		if (third == true) {
				
				Lion.transform.LookAt (Human3.transform.position);
				Lion.transform.position = Vector3.MoveTowards (Lion.transform.position, Human3.transform.position, lionspeed * Time.deltaTime);

		}
	}


}
