/*
 * Checks level five's three lions, which walk 30 units up z side by side and die on their second
 * hit. Killing lion2 and lion3 wins, killing lion1 fails, and lion3 reaching its target fails.
 */
using UnityEngine;
using Xunit;

public class Level5Tests : Game {
	movel1 lion1;
	movel2 lion2;
	movel3 lion3;

	public Level5Tests () {
		lion1 = Script<movel1> (l => l.target = At (-5, 30), At (-5, 0));
		lion2 = Script<movel2> (l => l.target = At (0, 30));
		lion3 = Script<movel3> (l => l.target = At (5, 30), At (5, 0));
		Host.Frame ();
	}

	[Fact]
	public void TwoLionsShotTwiceWinLevelFive () {
		Pass (5);
		Host.Run (1);
		// About 3 units in the first second means lion3 needs about ten seconds for its 30 units,
		// as the last test expects.
		Assert.InRange (lion3.transform.position.z, 3, 3.1f);
		lion2.gethit1 ();
		Host.Run (0.6);
		Assert.True (lion2.l3.GetBool ("run"));
		Assert.Equal ("0", lion3.killed.text);
		lion2.gethit1 ();
		Host.Run (0.6);
		Assert.Equal ("1", lion3.killed.text);
		Vector3 dead = lion2.transform.position;
		lion3.gethit1 ();
		lion3.gethit1 ();
		Host.Run (0.6);
		Assert.Equal (dead, lion2.transform.position);
		Assert.Equal ("2", lion3.killed.text);
		Assert.True (lion3.success.activeSelf);
		Assert.False (lion3.fail.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (1, Ads);
		Progress (6, 6);

		Loads (lion3.next, "level6gameplay");
	}

	[Fact]
	public void KillingTheFirstLionFails () {
		// A pause round trip asks for two ads.
		Pauses (lion3.pause, lion3.resume, lion3.pausep);
		Assert.Equal (2, Ads);
		lion1.gethit1 ();
		lion1.gethit1 ();
		Host.Run (0.6);
		Assert.True (lion1.fail.activeSelf);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void LionReachingItsTargetFailsAndKeepsSuccessOut () {
		Pass (5);
		Host.Run (9.9);
		Assert.False (lion3.fail.activeSelf);
		Host.Run (0.2);
		Assert.True (lion3.fail.activeSelf);
		Assert.Equal (0, Time.timeScale);
		// Raising the static kill count to 2 after the failure must not bring up success.
		movel3.deadcount = 2;
		Host.Frame ();
		Assert.False (lion3.success.activeSelf);
		Progress (5, 0);
	}
}
