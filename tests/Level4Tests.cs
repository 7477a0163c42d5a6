/*
 * Checks level four, with lion3 looping around eight points and lion4 advancing along x = 20.
 * Killing lion3 and then lion4 wins, and lion4 reaching its farthest point fails. The kill count
 * is a static on l4lion3, so a test can set it directly.
 */
using UnityEngine;
using Xunit;

public class Level4Tests : Game {
	l4lion3 lion3;
	l4lion4 lion4;

	public Level4Tests () {
		// Eight points going around a 6 by 6 square, for lion3 to loop through.
		float[,] loop = { { 0, 3 }, { 0, 6 }, { 3, 6 }, { 6, 6 }, { 6, 3 }, { 6, 0 }, { 3, 0 }, { 0, 0 } };
		lion3 = Script<l4lion3> (l => {
			l.target = new GameObject[8];
			for (int i = 0; i < 8; i++)
				l.target [i] = At (loop [i, 0], loop [i, 1]);
		});
		lion4 = Script<l4lion4> (l => {
			l.transform.position = new Vector3 (20, 0, 0);
			l.t1 = At (20, 2);
			l.t2 = At (20, 4);
			l.t3 = At (20, 10);
		});
		Host.Frame ();
	}

	[Fact]
	public void LoopingLionAndStoppedLionShotWinLevelFour () {
		Pass (4);
		Host.Run (1);
		lion4.gethit ();
		Vector3 hitAt = lion4.transform.position;
		// Hit at 1 s, lion4 stands still through 1.9 s and is moving on up z again by 2.4 s.
		Host.Run (0.9);
		Assert.Equal (hitAt, lion4.transform.position);
		Host.Run (0.5);
		Assert.True (lion4.transform.position.z > hitAt.z);
		Assert.True (lion4.l.GetBool ("run"));

		Host.Run (2.1);
		Assert.True (lion3.t4 && !lion3.t5);
		Host.Run (4);
		Assert.True (lion3.t8 && !lion3.t1);
		Host.Run (1);
		Assert.True (lion3.t8 && lion3.t1 && !lion3.t2);

		lion3.dead ();
		Host.Frame ();
		Assert.Equal ("1", lion3.killed.text);
		Assert.True (lion3.good.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (1, Ads);
		lion3.CloseGood ();
		lion4.gethit ();
		Host.Run (0.1);
		Assert.Equal ("2", lion3.killed.text);
		Assert.True (lion3.success.activeSelf);
		Assert.False (lion3.pause.activeSelf);
		Assert.False (lion4.fail.activeSelf);
		Progress (5, 5);

		Loads (lion3.next, "level5gameplay");
	}

	[Fact]
	public void LionHeadingForTheLastPointFailsAndAReplayKeepsProgress () {
		Pass (7);
		Host.Run (5.3);
		// Heading toward z = 10 on x = 20, lion4 fails between 5.3 and 5.6 s and freezes time.
		Assert.Equal (20, lion4.transform.position.x);
		Assert.InRange (lion4.transform.position.z, 5, 5.5f);
		Assert.False (lion4.fail.activeSelf);
		Host.Run (0.3);
		Assert.True (lion4.fail.activeSelf);
		Assert.Equal (0, Time.timeScale);

		// Raising the static kill count to 2 after a failure must not raise pass, and Selection
		// becomes 0.
		l4lion3.deadcount = 2;
		Host.Frame ();
		Progress (7, 0);
	}

	[Fact]
	public void LionShotTwiceStopsItsAttack () {
		// Two hits 1.1 s apart kill lion4: it never moves again and the static count rises to 1.
		lion4.gethit ();
		Host.Run (1.1);
		lion4.gethit ();
		Host.Frame ();
		Vector3 dead = lion4.transform.position;
		Host.Run (3);
		Assert.Equal (dead, lion4.transform.position);
		Assert.True (lion4.l.GetBool ("death"));
		Assert.Equal (1, l4lion3.deadcount);
	}

	[Fact]
	public void PauseAndDialogs () {
		Pauses (lion3.pauseon, lion3.resume, lion3.pausepanel);
		lion3.BackHome ();
		lion3.BackHomeNO ();
		Assert.False (lion3.backhome.activeSelf);
		Loads (lion3.RestartOK, "level4gameplay");
		Loads (lion3.BackHomeOK, "Menu");
	}
}
