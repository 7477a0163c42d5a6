/*
 * Runs a 60-second survival level. Lions spawn at this object's position after one second and then
 * every four seconds, and txt shows the remaining seconds. One second after time runs out, success
 * freezes the game, shows succes and calls AndroidUnity.Instance.ShowAd. The retry and backhome
 * panels act as confirm dialogs: the OK buttons close the panel and reload this level or load
 * scene4, and the NO buttons only close it.
 */
using UnityEngine;
using UnityEngine.UI;

public class inslion10 : MonoBehaviour {
	public GameObject  pausep;
	public GameObject  pauseb;

	public GameObject lion;
	public GameObject succes;
	public int tim;
	public Text txt;
	public bool once;
	public GameObject retry;
	public GameObject backhome;

	public GameObject good;

	// Use this for initialization
	void Start () {
		Time.timeScale=1f;
		pauseb.SetActive (true);
		pausep.SetActive (false);
		Invoke ("ins", 1);

		tim = 60;
		succes.SetActive (false);
		once=false;
	}

	public void pause()
	{
		Time.timeScale = 0f;
		pausep.SetActive (true);
		pauseb.SetActive (false);
		AndroidUnity.Instance.ShowAd ();
	}
	
	public void resume()
	{
		Time.timeScale = 1;
		pausep.SetActive (false);
		pauseb.SetActive (true);
	}
	
	
	
	
	public void next ()
	{
		Application.LoadLevel ("level11gameplay");
	}
	
	public void main ()
	{
		Application.LoadLevel ("scene4");
	}
	
	public void restart()
	{
		Application.LoadLevel ("level10gameplay");
	}

public void ins()
	{
		Instantiate (lion, transform.position, Quaternion.identity);

		Invoke ("ins", 4);
	}
	// Update is called once per frame
	void Update () {

		// With 59.7 seconds elapsed the cast gives 59, so tim is 1; tim reaches 0 at 60 seconds,
		// which triggers the block below.
		tim = 60 - (int)Time.timeSinceLevelLoad;
		if (tim > 0) {
			txt.text = tim + string.Empty;
		}		if (!once && tim < 1) {
			// Scheduled once: once is set here, and success sets it again.
			Invoke ("success", 1);
			once = true;
				}

	}

	public void success()
	{
		// With time scale at zero, the spawn loop and any movement scaled by deltaTime stop until
		// a scene reload or CloseGood resets it.
		Time.timeScale = 0f;
		succes.SetActive (true);
		once = true;
		AndroidUnity.Instance.ShowAd ();
	}

		public void ShowRestrt ()
	{
		retry.SetActive (true);
		AndroidUnity.Instance.ShowAd ();
	}
	
	public void RestartOK ()
			{
				retry.SetActive (false);
				// Reuses restart so both paths load level10gameplay.
				restart ();
			}

	public void RestartNO ()
	{
		retry.SetActive (false);
	}

	public void BackHome ()
	{
		backhome.SetActive (true);
		AndroidUnity.Instance.ShowAd ();
	}
	
	public void BackHomeOK ()
			{
		backhome.SetActive (false);
				main ();
			}
	
	public void BackHomeNO ()
	{
		backhome.SetActive (false);
	}


	public void CloseGood ()
	{
		good.SetActive (false);
		// Sets the time scale back to 1, undoing a pause or the freeze from success.
		Time.timeScale = 1f;
	}
	
}
