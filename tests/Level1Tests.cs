/*
 * Plays level one, where a lion paces between two targets, can be shot, and then charges. It
 * checks the countdown, the panels, the ads asked for and the saved progress. The Level1 helper
 * builds the lion and its mission script. Each test then drives the shared clock, calls button
 * methods directly and asserts the result at set times.
 */
using UnityEngine;
using Xunit;

public class Level1Tests : Game {
	/// <summary>
	/// Builds the lion on an object with iTween, a collider and an animator. Its two targets sit 4
	/// units either side of the origin on z, and a Lionmission1 points at it.
	/// </summary>
	static Lioncontroller Level1 () {
		Lioncontroller lion = Script<Lioncontroller> (l => {
			l.target1.transform.position = new Vector3 (0, 0, -4);
			l.target2.transform.position = new Vector3 (0, 0, 4);
		}, Lion ());
		Script<Lionmission1> (m => m.lion = lion.gameObject);
		return lion;
	}

	[Fact]
	public void LionPacesIsShotAttacksDiesAndLevelOneIsWon () {
		Lioncontroller lion = Level1 ();
		Host.Run (1);
		Assert.Equal (2, lion.transform.position.z, 1);
		Host.Run (2.5);
		Assert.InRange (lion.transform.position.z, 0.5f, 1.5f);
		Assert.Equal ("27", lion.timeslot.text);
		Assert.Equal ("0", lion.killedlines.text);
		Assert.False (lion.GetComponent<iTween> ().enabled);

		lion.setshootbool ();
		Assert.True (lion.GetComponent<iTween> ().enabled);
		Assert.True (lion.lion.GetBool ("run"));
		Vector3 shotAt = lion.transform.position;
		Host.Run (1);
		// Once shot, the lion stops pacing: a second later it is still where it was shot.
		Assert.Equal (shotAt, lion.transform.position);
		Trigger (lion, "Finish");
		Host.Frame ();
		Assert.True (lion.lion.GetBool ("attack"));
		Assert.False (lion.GetComponent<iTween> ().enabled);

		lion.Deadlion ();
		Host.Frame ();
		Assert.Equal ("1", lion.killedlines.text);
		Assert.True (lion.good.activeSelf);
		Assert.True (lion.blood.activeSelf);
		Assert.Equal (0, Time.timeScale);
		// The kill asks the bridge for one ad, and the success that follows CloseGood asks for a
		// second.
		Assert.Equal (1, Ads);
		Host.Run (5);
		Assert.False (lion.Successpanel.activeSelf);
		Assert.False (lion.panel.activeSelf);
		lion.CloseGood ();
		Host.Run (1.1);
		Assert.True (lion.Successpanel.activeSelf);
		Assert.False (lion.pausebtn.activeSelf);
		Assert.Equal ("1", lion.killsuccess.text);
		Progress (2, 2);
		Assert.Equal (2, Ads);
		Assert.Contains ("Lioncontroller.deadlion couldn't be called", log.ToString ());

		Loads (lion.next, "level2gameplay");
	}

	/// <summary>
	/// Success raises the saved pass from 1 to 2 and leaves a pass of 5 unchanged.
	/// </summary>
	[Theory]
	[InlineData (1, 2)]
	[InlineData (5, 5)]
	public void SuccessUnlocksLevelTwoOnlyFromTheFirstPass (int pass, int after) {
		Pass (pass);
		Level1 ().success ();
		Assert.Equal (after, PlayerPrefs.GetInt (KeySave.pass));
	}

	[Fact]
	public void ShotWithUnderOneSecondLeftFails () {
		Lioncontroller lion = Level1 ();
		// At 30.06 s there is under a second left, so the shot is refused and the fail panel shows
		// within the next 0.92 s.
		Host.Run (30.06);
		lion.setshootbool ();
		Assert.False (lion.shoot);
		Host.Run (0.92);
		Assert.True (lion.panel.activeSelf);
		Assert.False (lion.GetComponent<iTween> ().enabled);
	}

	[Fact]
	public void ThirtyOneSecondsWithNoShotFails () {
		Lioncontroller lion = Level1 ();
		// The no-shot failure lands between 30.9 and 31.2 s, and just before it the countdown
		// still reads 1.
		Host.Run (30.9);
		Assert.False (lion.panel.activeSelf);
		Assert.Equal ("1", lion.timeslot.text);
		Host.Run (0.3);
		Assert.True (lion.panel.activeSelf);
		Assert.True (lion.deadcube.activeSelf);
		Assert.False (lion.gameObject.activeSelf);
		Assert.False (lion.playergun.activeSelf);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void ChargeWithNoKillFailsElevenSecondsAfterTheShot () {
		Lioncontroller lion = Level1 ();
		Host.Run (2);
		lion.setshootbool ();
		Trigger (lion, "Finish");
		// With the shot and charge at 2 s, the fail panel is still hidden at 12.5 s and shows by
		// 13.5 s.
		Host.Run (10.5);
		Assert.False (lion.panel.activeSelf);
		Host.Run (1);
		Assert.True (lion.panel.activeSelf);
	}

	[Fact]
	public void PauseFreezesTheCountdownAndDialogsLoadTheirScenes () {
		Lioncontroller lion = Level1 ();
		Host.Run (5.5);
		lion.pause ();
		Assert.True (lion.gamepause.activeSelf);
		// Pausing at 5.5 s holds the countdown at 25 for three seconds. One running second after
		// resume takes it to 24, so paused time is not counted.
		Host.Run (3);
		Assert.Equal ("25", lion.timeslot.text);
		lion.resume ();
		Host.Run (1);
		Assert.Equal ("24", lion.timeslot.text);
		Assert.False (lion.gamepause.activeSelf);

		lion.ShowRestrt ();
		Assert.True (lion.retry.activeSelf);
		Loads (lion.RestartOK, "LionMission1");
		lion.BackHome ();
		Assert.True (lion.backhome.activeSelf);
		Loads (lion.BackHomeOK, "Menu");
	}
}
