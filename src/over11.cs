using UnityEngine;

/// <summary>
/// Shows the fail panel when an object tagged "ins" enters; unlike over10, time keeps running.
/// </summary>
public class over11 : MonoBehaviour {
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
		if( col.transform.tag == "ins")
		{
			Invoke("fail",0);
		}
	}
	public void fail(){

		failp.SetActive (true);
	}
}
