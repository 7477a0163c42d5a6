/*
 * Drives the main menu and the Android ad bridge through a test host, checking panel visibility,
 * level unlocking from the saved selection, sound toggling, ad counts, scene loads and the
 * bridge's single-instance behaviour.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : Game {
	[Fact]
	public void MenuShowsItsPanelsUnlocksLevelsAndLoadsThem () {
		// Fifteen lock objects are created so that unlocking can be counted per index.
		mainmenu menu = Script<mainmenu> (m => m.lockbtn = Enumerable.Range (0, 15).Select (i => new GameObject ("lock" + i)).ToArray ());
		menu.lockbtn [4].SetActive (false);
		menu.levelselection.SetActive (true);
		// The first frame resets the panels to the main menu and reactivates every lock, including
		// the lock and the panel changed just before it.
		Host.Frame ();
		Assert.True (menu.Mainmenu.activeSelf);
		Assert.False (menu.levelselection.activeSelf);
		Assert.False (menu.Settingpanel.activeSelf);
		Assert.All (menu.lockbtn, b => Assert.True (b.activeSelf));

		PlayerPrefs.SetInt ("Selection", 3);
		Host.Frame ();
		// With Selection 3, locks 0 to 2 go inactive, leaving 15 - 3 = 12 active.
		Assert.Equal (12, menu.lockbtn.Count (b => b.activeSelf));
		Assert.False (menu.lockbtn [2].activeSelf);
		Assert.True (menu.lockbtn [3].activeSelf);

		menu.play ();
		Assert.True (menu.levelselection.activeSelf);
		Assert.False (menu.Mainmenu.activeSelf);
		Assert.Equal (1, Ads);
		menu.BackMenu ();
		Assert.True (menu.Mainmenu.activeSelf);
		Assert.False (menu.levelselection.activeSelf);
		menu.play ();
		menu.Settingpanel.SetActive (true);
		menu.back ();
		Assert.False (menu.levelselection.activeSelf);
		Assert.False (menu.Settingpanel.activeSelf);

		AudioListener.volume = 0.5f;
		// Starting from 0.5, the first toggle sets full volume and the second one mutes.
		menu.setting ();
		Assert.Equal (1, AudioListener.volume);
		menu.setting ();
		Assert.Equal (0, AudioListener.volume);

		menu.ShowPlease ();
		Assert.True (menu.please.activeSelf);
		// The second play and ShowPlease together raise the ad count from 1 to 3.
		Assert.Equal (3, Ads);
		menu.ClosePlease ();
		Assert.False (menu.please.activeSelf);

		menu.link ();
		menu.exit ();
		Assert.Contains ("OpenURL asked: https://play.google.com/store/apps/dev?id=", log.ToString ());
		Assert.Contains ("Application.Quit asked", log.ToString ());

		Action[] levels = { menu.level1, menu.level2, menu.level3, menu.level4, menu.level5, menu.level6, menu.level7, menu.level8, menu.level9, menu.level10 };
		for (int i = 0; i < levels.Length; i++) {
			// Index 0 maps to "LionMission1", and index 1, for example, maps to "level2gameplay".
			Loads (levels [i], i == 0 ? "LionMission1" : "level" + (i + 1) + "gameplay");
		}
	}

	[Fact]
	public void BridgeIsOneAcrossScenesAndForwardsAdCalls () {
		AndroidUnity bridge = AndroidUnity.Instance;
		Assert.NotNull (AndroidUnity.s_jo);
		AndroidUnity second = new GameObject ("AndroidUnity").AddComponent<AndroidUnity> ();
		SceneManager.LoadScene ("level2gameplay");
		Host.Frame ();
		// After the scene load, Unity's destroyed-object check makes the duplicate compare false,
		// while the first bridge survives.
		Assert.False (second);
		Assert.True (bridge);
		Assert.Same (bridge, AndroidUnity.Instance);

		bridge.ShowAd ();
		bridge.ShowAdBanner ();
		bridge.HideBanner ();
		bridge.ClearAD ();
		Assert.Equal (new [] { "loadNative", "TableScreenAdBanner", "HideBanner", "startbuy" }, AndroidUnity.s_jo.calls);
		Assert.Contains ("unpaid", log.ToString ());

		string ran = "";
		bridge.ShowVideoAd (() => ran += "first");
		// Only the latest callback is kept, so VideoCallback runs "latest" and not "first".
		bridge.ShowVideoAd (() => ran += "latest");
		Assert.Equal ("VideoAd", AndroidUnity.s_jo.calls.Last ());
		bridge.VideoCallback ();
		Assert.Equal ("latest", ran);
	}
}
