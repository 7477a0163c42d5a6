/*
 * Controls the main menu's panels, level buttons, sound toggle and level scene loads. Start shows
 * the main panel and covers every level with a lock button. Update then hides the locks for each
 * level index below the stored "Selection" value, every frame. setting flips the global audio
 * volume between 0 and 1.
 */
using UnityEngine;

public class mainmenu : MonoBehaviour {

	public GameObject Mainmenu;
	public GameObject levelselection;
	public GameObject Settingpanel;
	
	/// <summary>
	/// Lock overlays, one per level index. Start touches indices 0 to 14, so the array needs at
	/// least 15 entries.
	/// </summary>
	public GameObject[] lockbtn;

	/// <summary>
	/// Starts false, so the first setting press sets the volume to 1 and the second press mutes.
	/// </summary>
	bool toggle;

	public GameObject please;
	

	// Use this for initialization
	void Start () {
		Mainmenu.SetActive (true);
		levelselection.SetActive (false);
		Settingpanel.SetActive (false);
				
				// Every lock is shown first; Update then hides the unlocked ones.
				for(int i=0;i<=14;i++)
				{
			lockbtn[i].SetActive (true);
				}

	
	}

	
	public void soundsetting()
	{
		

		}
	//back to  main menu
	public void BackMenu()
	{
	 levelselection.SetActive (false);
		Mainmenu.SetActive (true);
	}

	public void ShowPlease()
	{
		please.SetActive (true);

				//admob
				AndroidUnity.Instance.ShowAd ();
	}

	public void ClosePlease()
	{
		please.SetActive (false);
	}

	//level2 selection
	public void level2()
	{

				Application.LoadLevel ("level2gameplay");
	}


	public void level3()
	{

				Application.LoadLevel ("level3gameplay");
	}
	public void level4()
	{

				Application.LoadLevel ("level4gameplay");
	}

	public void level5()
	{
			Application.LoadLevel ("level5gameplay");
	}


	public void level6()
	{
				Application.LoadLevel ("level6gameplay");
	}

	public void level7()
	{
				Application.LoadLevel ("level7gameplay");
	}


	public void level8()
	{
				Application.LoadLevel ("level8gameplay");
	}

	public void level9()
	{
				Application.LoadLevel ("level9gameplay");
	}

	public void level10()
	{
				Application.LoadLevel ("level10gameplay");
	}

	void Update()
				{
				Debug.Log ("prefrences" + PlayerPrefs.GetInt ("Selection"));
				// A Selection of 9 hides locks 0 to 8. A missing key reads as 0, so nothing is
				// hidden. A value above the array length throws IndexOutOfRangeException.
				for (int i = 0; i<PlayerPrefs.GetInt ("Selection"); i++) {
						lockbtn [i].SetActive (false);
				}

				}

	public void play()
			{
		Debug.Log ("play");
				Mainmenu.SetActive (false);
				levelselection.SetActive (true);
				Settingpanel.SetActive (false);

				//admob
				AndroidUnity.Instance.ShowAd ();
		}
		public void rate()
		{
		}

		public void more()
		{
	
    }

		public void exit()
		{
				Application.Quit();
		}

	public void setting()
	{
                if(toggle)
		{
	AudioListener.volume = 0;
        toggle=false;
		}
		else if(!toggle)
		{
			AudioListener.volume = 1;
        toggle=true;
		}
	}

	public void link(){
		Application.OpenURL ("https://play.google.com/store/apps/dev?id=0000000000000000000&hl=en");
	}
	/// <summary>
	/// Unlike BackMenu, this hides the panels without reactivating Mainmenu.
	/// </summary>
	public void back()
	{

		levelselection.SetActive (false);
		Settingpanel.SetActive (false);

	}
	//level1 selection
	[System.Obsolete]
	public void level1()
	{
		// Level 1 loads "LionMission1", while the other levels follow the "levelNgameplay" naming.
		Application.LoadLevel ("LionMission1");
	}

}
