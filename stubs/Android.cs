// Stand-in for the game's Android activity, reached through Unity's JNI bridge
// (AndroidJavaClass, AndroidJavaObject). No ad SDK runs here: each call the scripts make on the
// activity is logged and kept in calls; no ad is shown, and nothing is bought ("startbuy" answers
// unpaid, so nothing changes).
using System.Collections.Generic;

namespace UnityEngine {

	public class AndroidJavaObject {
		// The calls made on this object, in order (host).
		public readonly List<string> calls = new List<string> ();

		public void Call (string methodName, params object[] args) {
			calls.Add (methodName);
			Debug.Log ("Android activity: " + methodName + (methodName == "startbuy" ? " (unpaid: nothing bought)" : " (no ad shown here)"));
		}
	}

	public class AndroidJavaClass {
		static readonly AndroidJavaObject activity = new AndroidJavaObject ();
		readonly string className;

		public AndroidJavaClass (string className) {
			this.className = className;
		}

		// Only UnityPlayer.currentActivity is there.
		public T GetStatic<T> (string fieldName) where T : class {
			return className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity" ? activity as T : null;
		}
	}
}
