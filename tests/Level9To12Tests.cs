/*
 * Checks levels nine to twelve, which share one shape. A spawner puts out copies of a prefab at a
 * steady rate over a countdown of 40, 60 or 80 s. An ins-tagged lion in the end zone fails, and
 * outlasting the clock wins. Play times a whole run, and Spawned counts the copies. The last test
 * checks level twelve's hunt between a lion and the humans.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Counts activations, so each active copy of the hidden prefab adds one. The count is static and
/// shared, and Prefab resets it.
/// </summary>
public class Spawned : MonoBehaviour {
	public static int count;

	void OnEnable () {
		count++;
	}
}

public class Level9To12Tests : Game {
	/// <summary>
	/// Resets the count, then builds a hidden lion tagged ins with the counter, so only copies that
	/// come out active are counted.
	/// </summary>
	static GameObject Prefab () {
		Spawned.count = 0;
		GameObject prefab = Hidden ("lion");
		prefab.tag = "ins";
		prefab.AddComponent<Spawned> ();
		return prefab;
	}

	// The first lion a second after the start, then one every 4 s, the countdown on txt; its
	// last value shown is 1, and success comes a second after it ends.
	static void Play (int seconds, Text txt, GameObject success) {
		Host.Frame ();
		Host.Run (0.9);
		Assert.Equal (0, Spawned.count);
		Host.Run (0.2);
		Assert.Equal (1, Spawned.count);
		Host.Run (4);
		Assert.Equal (2, Spawned.count);
		// At about 5.1 s the countdown reads seconds − 5, for example 35 for level nine.
		Assert.Equal ((seconds - 5) + "", txt.text);
		// This brings the clock to seconds + 0.5, for example 40.5 for level nine, where the
		// display still reads 1. Success shows by seconds + 1.1.
		Host.Run (seconds - 4.6);
		Assert.Equal ("1", txt.text);
		Assert.False (success.activeSelf);
		Host.Run (0.6);
		Assert.True (success.activeSelf);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void LevelNineLastsFortySeconds () {
		Pass (9);
		inslion9 level = Script<inslion9> (s => s.lion = Prefab ());
		over9 over = Script<over9> ();
		// A lion in the end zone fails level nine at once and asks for an ad. Hiding the panel by
		// hand lets the same objects go on to win.
		Trigger (over, "ins");
		Host.Frame ();
		Assert.True (over.failp.activeSelf);
		Assert.Equal (1, Ads);
		over.failp.SetActive (false);
		Play (40, level.txt, level.sucs);
		Progress (10, 10);
		Assert.Equal (2, Ads);
		level.ShowRestrt ();
		Assert.True (level.retry.activeSelf);
		Loads (level.next, "level10gameplay");
		Loads (level.RestartOK, "level9gameplay");
	}

	[Fact]
	public void LevelTenLastsSixtySeconds () {
		Pass (10);
		inslion10 level = Script<inslion10> (s => s.lion = Prefab ());
		over10 over = Script<over10> ();
		Host.Frame ();
		Trigger (over, "ins");
		Host.Frame ();
		Assert.True (over.failp.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Pauses (level.pause, level.resume, level.pausep);
		Play (60, level.txt, level.succes);
		// Level ten's win leaves pass at 10 with Selection 0.
		Progress (10, 0);
		Assert.Equal (2, Ads);
		Loads (level.next, "level11gameplay");
		Loads (level.BackHomeOK, "scene4");
	}

	[Fact]
	public void LevelElevenLastsEightySeconds () {
		Pass (11);
		inslion11 level = Script<inslion11> (s => s.lion = Prefab ());
		over11 over = Script<over11> ();
		Trigger (over, "tree");
		Host.Frame ();
		Assert.False (over.failp.activeSelf);
		Trigger (over, "ins");
		Host.Frame ();
		Assert.True (over.failp.activeSelf);
		// Unlike level ten, level eleven's failure leaves time running.
		Assert.Equal (1, Time.timeScale);
		Play (80, level.txt, level.sucs);
		Progress (11, 11);
		Loads (level.next, "scene12");
		Loads (level.main, "scene4");
		Loads (level.restart, "level11gameplay");
	}

	[Fact]
	public void LevelTwelveLastsEightySeconds () {
		inlion12 level = Script<inlion12> (s => s.lion = Prefab ());
		over12 over = Script<over12> ();
		Host.Frame ();
		Trigger (over, "ins");
		Host.Frame ();
		Assert.True (over.failp.activeSelf);
		Pauses (level.pause, level.resume, level.pausep);
		Play (80, level.txt, level.sucs);
		// Level twelve is played with no saved pass. Its win leaves pass at 0 and sets Selection
		// to 11.
		Progress (0, 11);
		Loads (level.next, "Menu");
		Loads (level.restart, "level12gameplay");
	}

	[Fact]
	public void LevelTwelveLionsHuntTheHumans () {
		// The lion starts at the origin. Humans stand at z = 10 and 12 ahead and at x = 10 to the
		// side, and the lion speed is 2.
		l12controll hunt = Script<l12controll> (c => {
			c.Lion = At (0, 0);
			c.lion = c.Lion.AddComponent<Animator> ();
			c.Human1 = At (0, 10);
			c.Human2 = At (0, 12);
			c.Human3 = At (10, 0);
			c.lionspeed = 2;
		});
		l12move runner = Script<l12move> (m => m.target = At (-8, 6));
		humancontroller human = Script<humancontroller> (h => {
			h.Lion = At (30, -5);
			h.ltarget = At (30, 5);
			h.target = At (30, 10);
		}, At (30, 0));
		// Human1 holds still until 2.9 s. By 3.5 s its fire flag is set and it is about 1 unit
		// further up. Both humans ahead are hidden by 5.1 s.
		Host.Run (2.9);
		Assert.Equal (new Vector3 (0, 0, 10), hunt.Human1.transform.position);
		Host.Run (0.6);
		Assert.True (hunt.h1.GetBool ("fire"));
		Assert.InRange (hunt.Human1.transform.position.z, 10.8f, 11.2f);
		Assert.True (hunt.Human1.activeSelf);
		Host.Run (1.6);
		Assert.False (hunt.Human1.activeSelf);
		Assert.False (hunt.Human2.activeSelf);
		Vector3 turned = hunt.Lion.transform.position;
		Host.Run (1);
		// In the next second the lion covers 2 units, its lionspeed, toward positive x, where
		// Human3 stands.
		Assert.Equal (2, (hunt.Lion.transform.position - turned).magnitude, 1);
		Assert.True (hunt.Lion.transform.position.x > turned.x);

		// By 6.1 s the runner has reached its target. The humancontroller's lion has been moved
		// onto ltarget, and the human has come about 8 units up z.
		Assert.Equal (runner.target.transform.position, runner.transform.position);
		Assert.Equal (new Vector3 (30, 0, 5), human.Lion.transform.position);
		Assert.InRange (human.transform.position.z, 7.9f, 8.1f);
		Assert.False (human.dead.activeSelf);
	}
}
