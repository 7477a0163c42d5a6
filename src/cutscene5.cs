/*
 * Switches through four camera shots on a fixed Invoke schedule with no per-frame work. camera1
 * shows the cow and its sound at start. camera2 shows the lion with its sound at five seconds.
 * camera3 shows both heroes with gunfire at seven seconds. camera4 shows everyone at twelve
 * seconds.
 */
using UnityEngine;

public class cutscene5 : MonoBehaviour {
	public GameObject lion;
	public GameObject cow;
	public GameObject camera1;
	public GameObject camera2;
	public GameObject camera3;
	public GameObject camera4;
	public GameObject hero1;
	public GameObject hero2;
	public GameObject cowsound;
	public GameObject lionsound;	
	public GameObject gunfire;


	
	// Use this for initialization
	void Start () {
		
		cowsound.SetActive (true);
		cow.SetActive (true);
		hero1.SetActive (false);
		hero2.SetActive (false);
		lion.SetActive (false);
		
		
		camera1.SetActive (true);
		camera2.SetActive (false);
		camera3.SetActive(false);
		camera4.SetActive(false);
		
		
		Invoke ("cam2", 5);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	/// <summary>
	/// Each step first turns off the previous shot's sound before enabling its own, so only one
	/// clip object is active at a time.
	/// </summary>
	public void cam2()
	{
		cowsound.SetActive (false);
		lionsound.SetActive (true);
		cow.SetActive (false);
		hero1.SetActive (false);
		hero2.SetActive (false);
		lion.SetActive (true);
		camera1.SetActive (false);
		camera2.SetActive (true);
		camera3.SetActive(false);
		camera4.SetActive(false);
		
		Invoke ("cam3", 2);
	}
	
	public void cam3()
	{
		lionsound.SetActive (false);
		gunfire.SetActive (true);
		cow.SetActive (false);
		hero1.SetActive (true);
		hero2.SetActive (true);
		lion.SetActive (false);
		camera1.SetActive (false);
		camera2.SetActive (false);
		camera3.SetActive(true);
		camera4.SetActive(false);
		
		Invoke ("cam4", 5);
	}
	
	public void cam4()
	{
		gunfire.SetActive (false);
		cow.SetActive (true);
		hero1.SetActive (true);
		hero2.SetActive (true);
		lion.SetActive (true);
		camera1.SetActive (false);
		camera2.SetActive (false);
		camera3.SetActive(false);
		// Nothing schedules a further step, so the sequence ends with camera4 live.
		camera4.SetActive(true);
	}
	
	
}
