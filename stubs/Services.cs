// Stand-in for the Unity engine's static services that the game's scripts call: Time, Application,
// SceneManager, PlayerPrefs (kept in memory), Debug (to the console), AudioListener, Input (the host
// sets the device's tilt), Gizmos (editor drawing: nothing is drawn) and AddComponentMenu. There is
// no window, browser or renderer: quitting, opening a page and screenshots are only logged.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine {

	public static class Time {
		public static float deltaTime { get; internal set; }

		public static float timeScale { get; set; } = 1;

		// Scaled: it stops while timeScale is 0, and starts again from 0 at each scene load.
		public static float timeSinceLevelLoad {
			get { return (float)(Host.now - Host.levelStart); }
		}
	}

	public static class Application {
		public static void LoadLevel (string name) {
			SceneManager.LoadScene (name);
		}

		public static void Quit () {
			Debug.Log ("Application.Quit asked (no player window here to close)");
		}

		public static void OpenURL (string url) {
			Debug.Log ("Application.OpenURL asked: " + url + " (no browser here)");
		}

		public static void CaptureScreenshot (string filename) {
			Debug.Log ("Application.CaptureScreenshot asked: " + filename + " (no renderer here)");
		}
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue = 0) {
			return ints.TryGetValue (key, out int value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			ints [key] = value;
		}

		public static void DeleteAll () {
			ints.Clear ();
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}

		public static void LogError (object message) {
			Console.WriteLine ("Error: " + message);
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public static class Input {
		// The device's tilt; the host sets it.
		public static Vector3 acceleration;
	}

	public static class Gizmos {
		public static Color color;

		public static void DrawWireSphere (Vector3 center, float radius) {
		}
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Method)]
	public sealed class AddComponentMenu : Attribute {
		public AddComponentMenu (string menuName) {
		}
	}
}

namespace UnityEngine.SceneManagement {

	public struct Scene {
		public string name { get; internal set; }
	}

	public enum LoadSceneMode {
		Single
	}

	public static class SceneManager {
		static Scene active;

		// Raised after a load so that the host can create that scene's objects.
		public static event Action<Scene, LoadSceneMode> sceneLoaded;

		// At the end of the frame every object not kept by DontDestroyOnLoad is destroyed.
		public static void LoadScene (string sceneName) {
			Host.nextScene = sceneName;
		}

		public static Scene GetActiveScene () {
			return active;
		}

		internal static void Loaded (string name) {
			active.name = name;
			sceneLoaded?.Invoke (active, LoadSceneMode.Single);
		}

		internal static void Reset () {
			active.name = null;
			sceneLoaded = null;
		}
	}
}
