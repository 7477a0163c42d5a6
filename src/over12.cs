using UnityEngine;

/// <summary>
/// Shows the fail panel when an object tagged "ins" enters; time is not paused here.
/// </summary>
public class over12 : MonoBehaviour {
	public GameObject failp;
	// Use this for initialization
	void Start () {
		failp.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnTriggerEnter(Collider col)
	{
		if (col.transform.tag == "ins") {
			Invoke ("fail", 0);
				}
	}
	public void fail(){
	
		failp.SetActive (true);
	}
}
