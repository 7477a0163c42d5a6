using admob;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class AdmobTests : Game {
	int Shown () {
		return Regex.Matches (log.ToString (), "interstitial shown").Count;
	}

	[Fact]
	public void BannerAtStartAndAnInterstitialOneSecondAfterEachEnable () {
		Admob.Instance ().loadInterstitial ();
		showads ads = Script<showads> ();
		Host.Run (0.9);
		Assert.Equal (0, Shown ());
		Host.Run (0.2);
		Assert.Equal (1, Shown ());
		Assert.False (Admob.Instance ().isInterstitialReady ());

		Script<admobdemo> ();
		Host.Frame ();
		Assert.Contains ("Admob: banner at " + AdPosition.BOTTOM_CENTER + ", margin 0", log.ToString ());
		ads.gameObject.SetActive (false);
		ads.gameObject.SetActive (true);
		Host.Run (1.1);
		Assert.Contains ("handler onAdmobEvent---onAdLoaded", log.ToString ());
		Assert.Equal (2, Shown ());
	}
}
