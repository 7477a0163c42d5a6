/*
 * Runs a 40-second survival level. Lions spawn at this object's position after one second and
 * every four seconds after that, and txt shows the remaining seconds. One second after the count
 * ends, success stops time, may advance saved progress and shows sucs. The pause panel, retry
 * dialog and backhome dialog toggle their own objects, and several of these steps also call
 * AndroidUnity.Instance.ShowAd.
 */
using UnityEngine;
using UnityEngine.UI;

public class inslion9 : MonoBehaviour {

	public GameObject lion;
	public GameObject sucs;
	public int tim;
	public Text txt;
	public bool once;
	
	public GameObject pausep;
	public GameObject pausebtn;
	public GameObject retry;
	public GameObject backhome;
	public GameObject good;
	
	
	// Use this for initialization
	void Start () {
		Time.timeScale=1f;
		Invoke ("ins", 1);
		
		tim = 40;
		sucs.SetActive (false);
		once=false;



		pausep.SetActive (false);
		pausebtn.SetActive (true);
	}
	
	
	
	public void pause()
	{
		Time.timeScale = 0f;
		pausep.SetActive (true);
		pausebtn.SetActive (false);
		AndroidUnity.Instance.ShowAd ();
	}
	
	public void resume()

	{
		Time.timeScale = 1;
		pausep.SetActive (false);
		pausebtn.SetActive (true);
	}
	
	
	
	
	public void next ()
	{
		Application.LoadLevel ("level10gameplay");
	}
	
	public void main ()
	{
		Application.LoadLevel ("Menu");
	}
	
	public void restart()
	{
		Application.LoadLevel ("level9gameplay");
	}
	
	public void ins()
	{
		Instantiate (lion, transform.position, Quaternion.identity);
		
		Invoke ("ins", 4);
	}
	// Update is called once per frame
	void Update () {
		
		// At 39.6 seconds the cast gives 39, so tim is 1; from 40 seconds on tim is at most 0, and
		// the check below fires once.
		tim = 40 - (int)Time.timeSinceLevelLoad;
		if (tim > 0) {
			txt.text = tim + string.Empty;
		} // When time is up 
		if (!once && tim < 1) {
			// Scheduled once: once is set here, and success sets it again.
			Invoke ("success", 1);
			once = true;
		}
		
	}
	
	public void success()
	{
		Time.timeScale = 0f;
		
		
		
		
		// Progress advances only when the saved pass value is exactly 9: then Selection and pass
		// both become 10. With any other saved value, both stay unchanged, so replaying a finished
		// level does not lower them.
		if (PlayerPrefs.GetInt (KeySave.pass) == 9) {
			
			PlayerPrefs.SetInt ("Selection", 10);
			PlayerPrefs.SetInt (KeySave.pass, 10);
		}
		
		
		sucs.SetActive (true);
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
		// Goes through restart, so the confirmation reloads level9gameplay.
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
		// Goes through main, so confirming loads the Menu scene.
		main ();
	}
	
	public void BackHomeNO ()
	{
		backhome.SetActive (false);
	}

	public void CloseGood ()
	{
		good.SetActive (false);
		Time.timeScale = 1f;
	}
	
	
	
	
}
