// Stand-in for the AdMob plug-in (namespace admob). No ad service is reached: a banner or an
// interstitial is only logged, and an interstitial load completes at once.
namespace admob {

	public delegate void AdmobEventHandler (string eventName, string msg);

	public class AdSize {
		public static readonly AdSize Banner = new AdSize ();
	}

	public static class AdPosition {
		public const int BOTTOM_CENTER = 8;
	}

	public static class AdmobEvent {
		public const string onAdLoaded = "onAdLoaded";
	}

	public class Admob {
		static Admob instance;
		bool interstitialReady;

		public event AdmobEventHandler bannerEventHandler;
		public event AdmobEventHandler interstitialEventHandler;

		public static Admob Instance () {
			return instance ?? (instance = new Admob ());
		}

		public void initAdmob (string bannerID, string fullID) {
			UnityEngine.Debug.Log ("Admob: init " + bannerID + " " + fullID);
		}

		public void showBannerRelative (AdSize size, int position, int marginY) {
			UnityEngine.Debug.Log ("Admob: banner at " + position + ", margin " + marginY);
		}

		public bool isInterstitialReady () {
			return interstitialReady;
		}

		public void loadInterstitial () {
			UnityEngine.Debug.Log ("Admob: interstitial loaded");
			interstitialReady = true;
			interstitialEventHandler?.Invoke (AdmobEvent.onAdLoaded, "interstitial");
		}

		public void showInterstitial () {
			UnityEngine.Debug.Log ("Admob: interstitial shown");
			interstitialReady = false;
		}
	}
}
