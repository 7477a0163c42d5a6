/*
 * Drives the cutscene scripts on the shared clock and checks, at set moments, which of their
 * objects are shown or hidden and how far movers have gone. The first test runs four similar
 * scenes side by side through a prey shot, a lion shot and a chase shot. The second puts several
 * timed scripts on one timeline. The third checks slowed intros and the scenes their buttons load.
 * Fields are read by name through the reflection helpers at the top.
 */
using UnityEngine;
using Xunit;

public class CutsceneTests : Game {
	/// <summary>
	/// Reads a public instance field by name through reflection and casts it to GameObject, so the
	/// helpers below work across unrelated script types. A misspelled name makes GetField return
	/// null and the call throw.
	/// </summary>
	static GameObject Get (MonoBehaviour script, string field) {
		return (GameObject)script.GetType ().GetField (field).GetValue (script);
	}

	/// <summary>
	/// The assert message names the script type and the field, so a failure points to the exact
	/// object.
	/// </summary>
	static void Showing (MonoBehaviour script, params string[] fields) {
		foreach (string field in fields)
			Assert.True (Get (script, field).activeSelf, script.GetType ().Name + "." + field);
	}

	static void Hiding (MonoBehaviour script, params string[] fields) {
		foreach (string field in fields)
			Assert.False (Get (script, field).activeSelf, script.GetType ().Name + "." + field);
	}

	[Fact]
	public void PreyThenLionsThenTheChase () {
		MonoBehaviour[] scenes = {
			Script<cutscene1> (c => c.target = At (0, 10)),
			Script<cutscene2> (c => c.target = At (0, 10)),
			Script<cutscene3> (c => c.target = At (0, 10)),
			Script<cutscene4> (c => c.target = At (0, 10))
		};
		// Prey objects and their sounds, one pair per scene; only the first scene calls its lion
		// field lion.
		string[][] prey = { new [] { "zebra", "zebrasound" }, new [] { "sheep1", "sheepsound" }, new [] { "cow1", "cowsound" }, new [] { "goat1", "goatsound" } };
		string[] lions = { "lion", "lion1", "lion1", "lion1" };
		// Just before the five-second mark all four scenes still show their first shot; 0.2 s
		// later each must have switched to its lion shot.
		Host.Run (4.9);
		for (int i = 0; i < 4; i++) {
			Showing (scenes [i], prey [i]);
			Showing (scenes [i], "camera1");
			Hiding (scenes [i], lions [i], "camera2", "camera3");
		}
		Host.Run (0.2);
		for (int i = 0; i < 4; i++) {
			Showing (scenes [i], lions [i], "camera2");
			Hiding (scenes [i], prey [i]);
			Hiding (scenes [i], "camera1", "camera3", "target");
		}
		Host.Run (2);
		Host.Run (1);
		for (int i = 0; i < 4; i++) {
			Showing (scenes [i], "camera3", "target");
			Hiding (scenes [i], "camera2");
			Assert.InRange (Get (scenes [i], lions [i]).transform.position.z, 0.9f, 1.1f);
		}
	}

	[Fact]
	public void TimedShotsAndMovers () {
		cutscene5 five = Script<cutscene5> ();
		cutscene6 six = Script<cutscene6> (c => {
			c.hero1 = At (0, 0);
			c.target2 = At (0, 10);
			c.target1 = At (0, 10);
			c.speed = 2;
		});
		cutscene10 ten = Script<cutscene10> (c => {
			c.Tareget = At (0, 10);
			c.Tareget1 = At (0, 10);
			c.cam1 = At (0, 0);
			c.speed = 2;
		});
		cutscene11 eleven = Script<cutscene11> (c => {
			c.Tareget = At (0, 10);
			c.speed = 2;
		});
		cutscene12 twelve = Script<cutscene12> (c => {
			c.Tareget = c.Tareget1 = c.Tareget2 = At (0, 10);
			c.speed = 2;
		});
		movezebr zebra = Script<movezebr> (c => {
			c.Tareget = At (0, 10);
			c.speed = 2;
		});
		// All these scripts share one clock, so the runs below add up to 2.9, 3.1, 4.1, 4.9, 5.1,
		// 7.1, 9.9, 11.1 and 12.1 s.
		Host.Run (2.9);
		Showing (ten, "cam1");
		Hiding (zebra, "cam3");
		// Each script's object starts at the origin, and a speed of 2 for 2.9 s gives 5.8 units
		// toward targets at z = 10.
		Assert.Equal (5.8, eleven.transform.position.z, 1);
		Assert.Equal (5.8, twelve.lion2.transform.position.z, 1);
		Assert.Equal (5.8, zebra.transform.position.z, 1);
		Host.Run (0.2);
		Showing (ten, "cam2");
		Hiding (ten, "cam1");
		Showing (zebra, "cam3", "zeb2");
		Hiding (zebra, "cam1", "cam2", "Zebra");
		Host.Run (1);
		Assert.InRange (ten.lion.transform.position.z, 0.9f, 1.1f);
		Host.Run (0.8);
		Showing (five, "cow", "cowsound", "camera1");
		Hiding (five, "lion", "camera2");
		// At 4.9 s zebra.lion has not yet left its start.
		Assert.Equal (0, zebra.lion.transform.position.z);
		Host.Run (0.2);
		Showing (five, "lion", "lionsound", "camera2");
		Hiding (five, "cow", "cowsound", "camera1");
		Host.Run (2);
		Assert.InRange (zebra.lion2.transform.position.z, 0.9f, 1.1f);
		Showing (five, "hero1", "hero2", "gunfire", "camera3");
		Hiding (five, "lion", "lionsound", "camera2");
		Host.Run (2.8);
		// hero1 is still at z = 0 at 9.9 s and near 2 at 11.1 s, which at speed 2 puts its start
		// at about ten seconds.
		Assert.Equal (0, six.hero1.transform.position.z);
		Host.Run (1.2);
		Assert.InRange (six.hero1.transform.position.z, 1.9f, 2.2f);
		Assert.InRange (six.transform.position.z, 1.9f, 2.2f);
		Host.Run (1);
		Showing (five, "cow", "lion", "camera4");
		Hiding (five, "gunfire", "camera3");
	}

	[Fact]
	public void SlowIntrosAndTheirButtons () {
		lionlevel2cutscene two = Script<lionlevel2cutscene> (c => {
			c.target = At (0, 10);
			c.cam1 = At (0, 0);
		});
		Host.Run (0.5);
		// The intro is expected to slow time to 0.3 and keep it there through its shots.
		Assert.Equal (0.3f, Time.timeScale);
		Hiding (two, "blur");
		Host.Run (2.4);
		Showing (two, "blur");
		Host.Run (3.3);
		Hiding (two, "blur", "cam1");
		Showing (two, "cam2");
		Assert.Equal (0.3f, Time.timeScale);
		// Begin loads the gameplay scene on the next frame. The second intro is then built in the
		// same test and must set time to 0.7.
		Loads (two.Begin, "level2gameplay");

		cutscenelion one = Script<cutscenelion> ();
		Host.Run (0.1);
		Assert.Equal (0.7f, Time.timeScale);
		Showing (one, "lionsound");
		Loads (one.level1gameplay, "LionMission1");
	}
}
