// The host's part for the tests: a fresh engine, the AndroidUnity bridge created first (as the Menu
// scene does), and the objects a scene would hold, made as the engine makes them.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class Game : IDisposable {
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter log = new StringWriter ();

	protected Game () {
		Host.Reset ();
		PlayerPrefs.DeleteAll ();
		AudioListener.volume = 1;
		Console.SetOut (log);
		AndroidUnity.Instance = null;
		new GameObject ("AndroidUnity").AddComponent<AndroidUnity> ();
		AndroidUnity.s_jo.calls.Clear ();
	}

	public void Dispose () {
		Console.SetOut (console);
	}

	// The ads the bridge asked the activity for.
	protected static int Ads {
		get { return AndroidUnity.s_jo.calls.Count (c => c == "loadNative"); }
	}

	// A script on an inactive object, its empty object fields filled with hidden objects and its
	// component fields with new ones, then set by the test and activated, as a scene loads it.
	protected static T Script<T> (Action<T> set = null, GameObject on = null) where T : MonoBehaviour, new() {
		GameObject obj = on ?? new GameObject (typeof(T).Name);
		obj.SetActive (false);
		T script = obj.AddComponent<T> ();
		foreach (FieldInfo field in typeof(T).GetFields ().Where (f => !f.IsStatic && f.GetValue (script) == null)) {
			if (field.FieldType == typeof(GameObject))
				field.SetValue (script, Hidden (field.Name));
			else if (field.FieldType == typeof(Transform))
				field.SetValue (script, new GameObject (field.Name).transform);
			else if (typeof(Component).IsAssignableFrom (field.FieldType))
				field.SetValue (script, typeof(GameObject).GetMethod ("AddComponent").MakeGenericMethod (field.FieldType).Invoke (new GameObject (field.Name), null));
		}
		set?.Invoke (script);
		obj.SetActive (true);
		return script;
	}

	// A panel or an object that the scene holds hidden until a script shows it.
	protected static GameObject Hidden (string name) {
		GameObject obj = new GameObject (name);
		obj.SetActive (false);
		return obj;
	}

	// A lion as the levels hold it, to carry its script: iTween, a box collider, an animator.
	protected static GameObject Lion () {
		GameObject lion = new GameObject ("lion");
		lion.AddComponent<iTween> ();
		lion.AddComponent<BoxCollider> ();
		lion.AddComponent<Animator> ();
		return lion;
	}

	protected static GameObject At (float x, float z) {
		GameObject point = new GameObject ("point");
		point.transform.position = new Vector3 (x, 0, z);
		return point;
	}

	// Waypoints zigzagging up z, step apart along it.
	protected static GameObject[] Path (float step, float x = 0) {
		return Enumerable.Range (1, 18).Select (i => At (x + i % 2 * 2, i * step)).ToArray ();
	}

	// Real seconds until the condition holds (frames of Host.FrameLength), at most a minute.
	protected static double Until (Func<bool> condition) {
		int frames = 0;
		for (; !condition () && frames < 3000; frames++)
			Host.Frame ();
		return frames * Host.FrameLength;
	}

	// A trigger: a collider with that tag entering the object.
	protected static void Trigger (Component script, string tag) {
		BoxCollider collider = new GameObject (tag) { tag = tag }.AddComponent<BoxCollider> ();
		script.gameObject.SendMessage ("OnTriggerEnter", collider);
	}

	// A button that loads a scene, and the scene loaded at the end of the next frame.
	protected static void Loads (Action press, string scene) {
		press ();
		Host.Frame ();
		Assert.Equal (scene, UnityEngine.SceneManagement.SceneManager.GetActiveScene ().name);
	}

	// Pause shows its panel and freezes time; resume hides it and restarts time.
	protected static void Pauses (Action pause, Action resume, GameObject panel) {
		pause ();
		Assert.True (panel.activeSelf);
		Assert.Equal (0, Time.timeScale);
		resume ();
		Assert.False (panel.activeSelf);
		Assert.Equal (1, Time.timeScale);
	}

	protected static void Pass (int pass) {
		PlayerPrefs.SetInt (KeySave.pass, pass);
	}

	protected static void Progress (int pass, int selection) {
		Assert.Equal (pass, PlayerPrefs.GetInt (KeySave.pass));
		Assert.Equal (selection, PlayerPrefs.GetInt ("Selection"));
	}
}
