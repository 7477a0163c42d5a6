/*
 * Runs a 20-second survival timer and shows l6movelion.count as the kill tally. When the time
 * drops below 1, succ freezes time, resets the shared count, shows success and unlocks level 7 if
 * 6 was the furthest level. A collider tagged "ins" instead sets f and clears suc, so fail shows
 * the fail panel. The pause, retry and back-home handlers toggle their panels and show an ad.
 */
using UnityEngine;
using UnityEngine.UI;

public class over6 : MonoBehaviour {
	public GameObject failp;
	public GameObject success;
	public bool f;
	public Text tim;
	public GameObject pausep;
	public GameObject pauseb;
	public bool suc;
	public Text killed;
	public int time;
	public GameObject retry;
	public GameObject backhome;
	public GameObject good;

	// Use this for initialization
	void Start () {
		Time.timeScale=1;
		pausep.SetActive (false);
		pauseb.SetActive (true);
		failp.SetActive (false);
		success.SetActive (false);
		f = false;
		// suc starts true and only the trigger clears it; succ needs it true, so it cannot run
		// after a trigger.
		suc = true;
		killed.text=l6movelion.count+"";
	}
	
	// Update is called once per frame
	void Update () {
		killed.text=l6movelion.count+"";

		// Truncated: at 19.9 s this is 1, and at 20.0 s it is 0, which queues succ.
		time = 20 - (int)Time.timeSinceLevelLoad;
		tim.text=time+"";
		// Invoked once time runs out; succ sets f, so it is not invoked again.
		if (time < 1 && f == false) {
				Invoke ("succ", 0);
				}
	}
	public void main(){
		
		Application.LoadLevel ("Menu");
	}
	public void succ(){
		if (f == false && suc) {
			f = true;

			if(PlayerPrefs.GetInt(KeySave.pass) == 6)
			{
				PlayerPrefs.SetInt("Selection", 7);
				PlayerPrefs.SetInt(KeySave.pass, 7);
			}

		Time.timeScale=0;
				// The count is a static field that outlives a scene load, so it is reset here and
				// in fail.
				l6movelion.count=0;
				success.SetActive (true);
			AndroidUnity.Instance.ShowAd();
		}
	}

	public void OnTriggerEnter(Collider col)
	{
		if( col.transform.tag == "ins")
		{
			// The call is queued, so fail runs after f and suc below are assigned and sees them.
			Invoke("fail",0);
			f=true;
			suc=false;
		}
	}
	public void fail(){
		if (f == true && suc == false) {

						Time.timeScale = 0;
						l6movelion.count=0;
						failp.SetActive (true);
						AndroidUnity.Instance.ShowAd ();
				}
		
	}
	public void restart(){
		
		Application.LoadLevel ("level6gameplay");
	}

	public void next(){
		Application.LoadLevel ("level7gameplay");
	}

	public void pause(){

		pausep.SetActive (true);
		pauseb.SetActive (false);
		Time.timeScale=0;
		AndroidUnity.Instance.ShowAd ();
	}

	public void resume(){

		pausep.SetActive (false);
		pauseb.SetActive (true);
		Time.timeScale=1;
	}

	public void ShowRestrt()
	{
		retry.SetActive (true);
		AndroidUnity.Instance.ShowAd();
		
	}
	
	public void RestartOK()
	{
		retry.SetActive (false);
		restart ();
		
		
	}
	
	public void RestartNO()
	{
		retry.SetActive (false);
		
	}
	
	
	public void BackHome()
	{
		backhome.SetActive (true);
		AndroidUnity.Instance.ShowAd();
		
	}
	public void BackHomeOK()
	{
		backhome.SetActive (false);
		main ();
		
		
	}
	
	public void BackHomeNO()
	{
		backhome.SetActive (false);
		
	}
	
	public void CloseGood()
	{
		good.SetActive (false);
		Time.timeScale = 1;
		
	}
}
