/*
 * Sets up AdMob at start with a bottom-centre banner and logs its events. ShowInterstitial shows
 * an interstitial if one is loaded and otherwise requests one. The interstitial handler shows an
 * ad as soon as it reports onAdLoaded.
 */
using UnityEngine;
using admob;

public class admobdemo : MonoBehaviour {

  
	// Use this for initialization
	void Start () {
		// The handlers are attached before initAdmob so that events raised during setup reach
		// them.
		admob.Admob.Instance().bannerEventHandler+=onBannerEvent;
		admob.Admob.Instance().interstitialEventHandler+=onInterstitialEvent;
		admob.Admob.Instance().initAdmob("ca-app-pub-0000000000000000/0000000000","ca-app-pub-0000000000000000/0000000000");

		Admob.Instance ().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER, 0);
    }

    void Update () {

    }

    public static void ShowInterstitial()
    {
        admob.Admob a = admob.Admob.Instance();
        if (a.isInterstitialReady())
        {
            a.showInterstitial();
        }
        else {
            a.loadInterstitial();
        }
    }

    private void onInterstitialEvent(string eventName, string msg)
    {
        Debug.Log("handler onAdmobEvent---" + eventName + "   " + msg);
        // Every completed interstitial load is shown at once, so a load started by
        // ShowInterstitial ends in a display.
        if (eventName == AdmobEvent.onAdLoaded)
        {
            admob.Admob.Instance().showInterstitial();
        }
    }

    private void onBannerEvent(string eventName, string msg)
    {
        Debug.Log("handler onAdmobBannerEvent---" + eventName + "   " + msg);
    }

    private void onRewardedVideoEvent(string eventName, string msg)
    {
        Debug.Log("handler onRewardedVideoEvent---" + eventName + "   " + msg);
    }

   
 
}
