// The host's part, as the engine and the Menu and LionMission1 scenes would do it: creates the
// scenes' objects, runs frames, presses the buttons and shoots, and prints what the player sees.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program {
	static mainmenu menu;
	static Lioncontroller lion;

	static void Main () {
		SceneManager.sceneLoaded += (scene, mode) => {
			Say ("scene " + scene.name + " loaded");
			if (scene.name == "Menu")
				Menu ();
			if (scene.name == "LionMission1")
				LionMission1 ();
		};
		new GameObject ("AndroidUnity").AddComponent<AndroidUnity> ();
		Menu ();
		Host.Frame ();
		Say ("menu: " + Showing (menu.Mainmenu, menu.levelselection, menu.Settingpanel) + ", locked levels " + Locked ());

		Say ("press Play");
		menu.play ();
		Say ("menu: " + Showing (menu.Mainmenu, menu.levelselection, menu.Settingpanel));
		Say ("press level 1");
		menu.level1 ();
		Host.Frame ();
		for (int second = 1; second <= 4; second++) {
			Host.Run (1);
			Say ("lion at " + lion.transform.position + ", countdown " + lion.timeslot.text + ", killed " + lion.killedlines.text);
		}

		Say ("shoot");
		lion.setshootbool ();
		Say ("lion charges: iTween on " + lion.GetComponent<iTween> ().enabled + ", run " + lion.lion.GetBool ("run"));
		Host.Run (1);
		BoxCollider finish = new GameObject ("finish") { tag = "Finish" }.AddComponent<BoxCollider> ();
		lion.gameObject.SendMessage ("OnTriggerEnter", finish);
		Host.Frame ();
		Say ("lion reached the Finish trigger: attack " + lion.lion.GetBool ("attack"));
		Say ("the bullet hits the lion");
		lion.Deadlion ();
		Host.Frame ();
		Say ("panels: " + Showing (lion.good, lion.Successpanel, lion.panel) + ", time scale " + Time.timeScale + ", killed " + lion.killedlines.text);
		Say ("press close on the good panel");
		lion.CloseGood ();
		Host.Run (1.1);
		Say ("panels: " + Showing (lion.good, lion.Successpanel, lion.panel) + ", kills " + lion.killsuccess.text);
		Say ("saved progress: pass " + PlayerPrefs.GetInt (KeySave.pass) + ", Selection " + PlayerPrefs.GetInt ("Selection"));

		Say ("press home, then OK");
		lion.BackHome ();
		lion.BackHomeOK ();
		Host.Run (0.1);
		Say ("menu: " + Showing (menu.Mainmenu, menu.levelselection, menu.Settingpanel) + ", locked levels " + Locked ());
		Say ("ad calls the bridge made: " + string.Join (", ", AndroidUnity.s_jo.calls));
	}

	// The Menu scene's objects.
	static void Menu () {
		GameObject holder = new GameObject ("mainmenu");
		holder.SetActive (false);
		menu = holder.AddComponent<mainmenu> ();
		menu.Mainmenu = new GameObject ("main panel");
		menu.levelselection = new GameObject ("level selection");
		menu.Settingpanel = new GameObject ("settings");
		menu.please = Hidden ("please");
		menu.lockbtn = Enumerable.Range (1, 15).Select (i => new GameObject ("lock" + i)).ToArray ();
		holder.SetActive (true);
	}

	// The LionMission1 scene's objects: the lion with its script, iTween, a collider and an
	// animator, its two patrol targets, the texts, panels, gun and blood.
	static void LionMission1 () {
		GameObject obj = new GameObject ("lion");
		obj.SetActive (false);
		obj.AddComponent<iTween> ();
		obj.AddComponent<BoxCollider> ();
		lion = obj.AddComponent<Lioncontroller> ();
		lion.lion = obj.AddComponent<Animator> ();
		lion.target1 = new GameObject ("target1");
		lion.target1.transform.position = new Vector3 (-3, 0, 10);
		lion.target2 = new GameObject ("target2");
		lion.target2.transform.position = new Vector3 (3, 0, 10);
		obj.transform.position = new Vector3 (0, 0, 10);
		lion.player = new GameObject ("player");
		lion.playergun = new GameObject ("gun");
		lion.fin = new GameObject ("finish");
		lion.timeslot = new GameObject ("countdown").AddComponent<Text> ();
		lion.killedlines = new GameObject ("kills").AddComponent<Text> ();
		lion.killsuccess = new GameObject ("success kills").AddComponent<Text> ();
		lion.pausebtn = new GameObject ("pause button");
		lion.blood = Hidden ("blood");
		lion.deadcube = Hidden ("dead camera");
		lion.panel = Hidden ("fail panel");
		lion.gamepause = Hidden ("pause panel");
		lion.Successpanel = Hidden ("success panel");
		lion.retry = Hidden ("retry dialog");
		lion.backhome = Hidden ("home dialog");
		lion.good = Hidden ("good panel");
		obj.SetActive (true);
		Lionmission1 mission = new GameObject ("mission").AddComponent<Lionmission1> ();
		mission.lion = obj;
		mission.fin = lion.fin;
	}

	static GameObject Hidden (string name) {
		GameObject obj = new GameObject (name);
		obj.SetActive (false);
		return obj;
	}

	static string Showing (params GameObject[] panels) {
		return string.Join (", ", panels.Select (p => p.name + (p.activeSelf ? " shown" : " hidden")));
	}

	static string Locked () {
		return string.Join (" ", menu.lockbtn.Where (b => b.activeSelf).Select (b => b.name.Substring (4)));
	}

	static void Say (string line) {
		Console.WriteLine ("> " + line);
	}
}
