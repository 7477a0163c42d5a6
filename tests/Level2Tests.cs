/*
 * Checks level two's two lions, which the constructor builds for each test. A kill by each lion
 * wins the level. A lion reaching the player, an attack left unanswered, or thirty seconds without
 * a kill fails it. Tests drive the shared clock and the scripts' methods, then check panels, time
 * scale, ads and saved progress.
 */
using UnityEngine;
using Xunit;

public class Level2Tests : Game {
	level2lion1controller lion1;
	moveline2 lion2;

	/// <summary>
	/// Both lions get end targets 20 units behind the origin, and one frame runs so their scripts
	/// have started.
	/// </summary>
	public Level2Tests () {
		lion1 = Script<level2lion1controller> (l => l.lion1targetplayer.transform.position = new Vector3 (0, 0, -20), Lion ());
		lion2 = Script<moveline2> (l => l.finaltarget.transform.position = new Vector3 (0, 0, -20), Lion ());
		Host.Frame ();
	}

	[Fact]
	public void BothLionsShotWinsLevelTwo () {
		Pass (2);
		Host.Run (0.2);
		Assert.False (lion2.GetComponent<iTween> ().enabled);
		// lion2 is still idle at 0.2 s and running by 5.2 s.
		Host.Run (5);
		Assert.True (lion2.GetComponent<iTween> ().enabled);
		Assert.True (lion2.lion2anim.GetBool ("run"));
		Assert.Equal ("25", lion1.time.text);

		Trigger (lion1, "c1");
		Host.Run (0.1);
		lion1.deadline ();
		Host.Frame ();
		Assert.True (lion1.blood.activeSelf);
		Assert.True (lion1.lion1.GetBool ("death"));
		// Both kills are counted on lion2.killed: lion1's death shows 1 there and lion2's shows 2.
		Assert.Equal ("1", lion2.killed.text);
		lion2.Deadlion ();
		Host.Frame ();
		Assert.Equal ("2", lion2.killed.text);
		Assert.Contains ("NullReferenceException in moveline2.attackplayer", log.ToString ());
		// Success appears between 1.9 and 2.1 s after the second kill and freezes time.
		Host.Run (1.9);
		Assert.False (lion2.success.activeSelf);
		Host.Run (0.2);
		Assert.True (lion2.success.activeSelf);
		Assert.False (lion2.failp.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Progress (3, 3);

		Loads (lion2.next, "level3gameplay");
	}

	[Fact]
	public void LionOneJumpsAtThePlayerUntilElevenAndAHalfSecondsThenFails () {
		Host.Run (1);
		Trigger (lion1, "c2");
		Host.Run (1);
		// A c2 trigger leaves lion1 where it stands. Only c1 sends it at the player, where it ends
		// about 1 unit behind the origin.
		Assert.Equal (new Vector3 (0, 0, 0), lion1.transform.position);
		Trigger (lion1, "c1");
		Host.Run (2);
		Assert.False (lion1.GetComponent<iTween> ().enabled);
		Assert.True (lion1.lion1.GetBool ("attack"));
		Assert.InRange (lion1.transform.position.z, -1.1f, -0.9f);
		// The mission fails between 11.4 and 11.6 s into the test and asks for one ad.
		Host.Run (7.4);
		Assert.False (lion1.Missionfail.activeSelf);
		Host.Run (0.2);
		Assert.True (lion1.deadcam.activeSelf);
		Assert.True (lion1.Missionfail.activeSelf);
		Assert.Equal (1, Ads);
	}

	[Fact]
	public void LionTwoAttackFailsAfterTwoStepsUnlessItIsKilled () {
		Host.Run (1);
		Trigger (lion2, "c2");
		// After the c2 trigger at 1 s, lion2's attack must fail between 1.9 and 2.2 s.
		Host.Run (0.9);
		Assert.False (lion2.failp.activeSelf);
		Assert.True (lion2.lion2anim.GetBool ("attack"));
		Assert.InRange (lion2.transform.position.z, -1.1f, -0.9f);
		Host.Run (0.3);
		Assert.True (lion2.failp.activeSelf);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void NoKillInThirtySecondsFailsAndAReplayKeepsProgress () {
		// After the failure, a later missionsuccess must leave pass at 5 and set Selection to 0.
		Pass (5);
		Host.Run (30.9);
		Assert.False (lion1.Missionfail.activeSelf);
		Assert.Equal ("1", lion1.time.text);
		Host.Run (0.2);
		Assert.True (lion1.Missionfail.activeSelf);
		Host.Run (1);
		Assert.Equal (1, Ads);
		lion2.missionsuccess ();
		Progress (5, 0);
	}

	[Fact]
	public void PauseAndDialogs () {
		Pauses (lion1.pause, lion1.resume, lion1.pausepanel);
		lion1.ShowRestrt ();
		lion1.RestartNO ();
		Assert.False (lion1.retry.activeSelf);
		Loads (lion1.RestartOK, "level2gameplay");
		Loads (lion1.BackHomeOK, "Menu");
	}
}
