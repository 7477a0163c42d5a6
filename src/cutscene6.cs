/*
 * Ten seconds after Start, two self-repeating loops begin: enemymove walks hero1 toward target2,
 * and enemymove2 walks this object toward target1, both at speed units per second.
 */
using UnityEngine;

public class cutscene6 : MonoBehaviour {
	public GameObject hero1;
	public GameObject hero2;
	
	public GameObject target1;
	public GameObject target2;
	public GameObject cam4;
	
	public float speed;
	public Animator move1;
	public Animator move2;
	
	// Use this for initialization
	void Start () {

		Invoke ("enemymove", 10);
		Invoke ("enemymove2", 10);
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	public void enemymove()
	{
		// Re-arming before moving keeps the loop going on later frames.
		Invoke ("enemymove", 0);
		float step =  speed * Time.deltaTime;
		hero1.transform.position = Vector3.MoveTowards (hero1.transform.position, target2.transform.position, step);
	}
	
	public void enemymove2()
	{
		Invoke ("enemymove2", 0);
		float step2 =  speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards (transform.position, target1.transform.position, step2);
	}
}
