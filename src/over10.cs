using UnityEngine;

/// <summary>
/// Fails the level when an object tagged "ins" enters this trigger.
/// </summary>
public class over10 : MonoBehaviour {
	public GameObject failp;
		// Use this for initialization
	void Start () {
		// Resets the time scale because fail leaves it at 0 when the scene reloads.
		Time.timeScale = 1;
		failp.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnTriggerEnter(Collider col)
	{
		if( col.transform.tag == "ins")
		{
			Invoke("fail",0);
		}
	}
	public void fail(){
		Time.timeScale = 0;
		failp.SetActive (true);
	}
}
