using UnityEngine;

public class movelion : MonoBehaviour {
	public GameObject target;
	// Use this for initialization
	void OnEnable () {

		// Invoke with 0 delay runs move on a later frame rather than now.
		Invoke("move",0);

	}
	public void move()
	{
				transform.LookAt (target.transform.position);
		transform.position=Vector3.MoveTowards(transform.position,target.transform.position,1f*Time.deltaTime);
		// Reschedules itself each frame, acting as its own update loop while the object is
		// enabled.
		Invoke("move",0f);
		if(transform.position == target.transform.position)
		{
		// Removes the object once it reaches the target; the pending invoke is dropped with it.
		Destroy(gameObject);
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
