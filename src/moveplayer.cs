/*
 * Each call to left or right moves the player toward leftside or rightside by at most 20 times the
 * frame's deltaTime and stops on arrival, so continuous motion needs a call every frame.
 */
using UnityEngine;

public class moveplayer : MonoBehaviour {

	public GameObject player;
	public GameObject leftside;
	public GameObject rightside;

	// Use this for initialization
	void Start () {
	 
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void left(){
		player.transform.position=Vector3.MoveTowards(player.transform.position,leftside.transform.position,20*Time.deltaTime);
	}

	public void right(){
		player.transform.position=Vector3.MoveTowards(player.transform.position,rightside.transform.position,20*Time.deltaTime);
		}

}
