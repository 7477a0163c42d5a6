/*
 * Runs an 80-second survival level. Lions are spawned at this object's position one second after
 * start and every four seconds after that, while txt counts down. One second after the count ends,
 * scuccess stops time, stores Selection 11 and shows sucs. next loads scene12, main loads scene4
 * and restart reloads level11gameplay.
 */
using UnityEngine;
using UnityEngine.UI;

public class inslion11 : MonoBehaviour {
	public GameObject  pausep;
	public GameObject  pauseb;


	public GameObject lion;
	public GameObject sucs;
	public int tim;
	public Text txt;
	public bool once;

	// Use this for initialization
	void Start () {
		Time.timeScale=1f;
		pauseb.SetActive (true);
		pausep.SetActive (false);
		Invoke ("ins", 1);

		tim = 80;
		sucs.SetActive (false);
		once=false;
	}

	public void pause()
	{
		Time.timeScale = 0f;
		pausep.SetActive (true);
		pauseb.SetActive (false);
	}
	
	public void resume()
	{
		Time.timeScale = 1;
		pausep.SetActive (false);
		pauseb.SetActive (true);
	}
	
	
	
	
	public void next ()
	{
		Application.LoadLevel ("scene12");
	}
	
	public void main ()
	{
		Application.LoadLevel ("scene4");
	}
	
	public void restart()
	{
		Application.LoadLevel ("level11gameplay");
	}

	public void ins()
	{
		Instantiate (lion, transform.position, Quaternion.identity);
		
		Invoke ("ins", 4);
	}
	// Update is called once per frame
	void Update () {
		
		// Recomputed from level time each frame rather than decremented, so dropped frames cannot
		// make the count drift.
		tim = 80 - (int)Time.timeSinceLevelLoad;
		if (tim > 0) {
			txt.text = tim + string.Empty;
		}
		// Scheduled once: once is set here, and scuccess sets it again.
		if (!once && tim < 1) {
			Invoke ("scuccess", 1);
			once = true;
				}
		
	}

	public void scuccess()
	{
		Time.timeScale = 0.0f;
		PlayerPrefs.SetInt("Selection", 11);
		sucs.SetActive (true);
		once = true;
	}
	
}
