using UnityEngine;

public class inslion : MonoBehaviour {
	public GameObject lion;
	
	
	
	// Use this for initialization
	void Start () 
	{
		// Spawns one lion every 2 seconds with no limit.
		Invoke ("ins", 2);
	}
	
	public void ins()
	{
		Instantiate (lion, transform.position, Quaternion.identity);
		Invoke ("ins", 2);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
