/*
 * Checks level three, where three lions of two kinds advance and are shot. The constructor places
 * them 5 units apart on x with targets ahead on z, then runs one frame. Kills are counted on
 * lion.killed, and three kills win. A lion reaching its target, or its retreat point after a hit,
 * fails the level. A lion killed first must not move or fail afterwards.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class Level3Tests : Game {
	movelion3 lion;
	l3movelion2 lion2;
	l3movelion3 lion3;

	public Level3Tests () {
		lion = Script<movelion3> (l => {
			l.target1.transform.position = new Vector3 (0, 0, 20);
			l.back.transform.position = new Vector3 (10, 0, 0);
			l.movedown.transform.position = new Vector3 (10, 0, -10);
		});
		lion2 = Script<l3movelion2> (l => {
			l.transform.position = new Vector3 (5, 0, 0);
			l.target1.transform.position = new Vector3 (5, 0, 10);
			l.player.transform.position = new Vector3 (5, 0, 13);
		});
		lion3 = Script<l3movelion3> (l => {
			l.transform.position = new Vector3 (-5, 0, 0);
			l.target1.transform.position = new Vector3 (-5, 0, 20);
		});
		Host.Frame ();
	}

	[Fact]
	public void ThreeLionsShotWinLevelThree () {
		Pass (3);
		Host.Run (1);
		Assert.Equal (2, lion.transform.position.z, 1);
		// Two hits kill lion2 and count on lion.killed. lion3 starts running after its first hit
		// and dies on its second.
		lion2.gethit1 ();
		lion2.gethit1 ();
		Host.Run (0.6);
		Assert.True (lion2.blood.activeSelf);
		Assert.Equal ("1", lion.killed.text);
		lion3.gethit1 ();
		Host.Run (0.6);
		Assert.True (lion3.l3.GetBool ("run"));
		lion3.gethit1 ();
		Host.Run (0.6);
		Assert.Equal ("2", lion.killed.text);

		// lion needs three hits: after two it has moved past x = 2 toward its back point at x =
		// 10, and the count stays at 2.
		lion.gethit1 ();
		lion.gethit1 ();
		Host.Run (0.6);
		Assert.Equal ("2", lion.killed.text);
		Assert.True (lion.transform.position.x > 2);
		lion.gethit1 ();
		Host.Run (0.6);
		Assert.Equal ("3", lion.killed.text);
		Assert.True (lion.success.activeSelf);
		Assert.False (lion.failpanel.activeSelf);
		Assert.Equal (1, Ads);
		Progress (4, 4);

		Loads (lion.next, "level4gameplay");
		// LoadLevel3 must bring back level three's scene on the next frame.
		Script<LoadLevel3> ().level3 ();
		Host.Frame ();
		Assert.Equal ("level3gameplay", SceneManager.GetActiveScene ().name);
	}

	[Fact]
	public void LionsThatGetThroughFail () {
		// lion2 starts 10 units from its target and fails between 7.5 and 8.5 s. The other two
		// fail by 10.1 s, and each failure asks for its own ad.
		Host.Run (7.5);
		Assert.False (lion2.failpanel.activeSelf);
		Host.Run (1);
		Assert.True (lion2.failpanel.activeSelf);
		Assert.False (lion2.player.activeSelf);
		Assert.False (lion.failpanel.activeSelf);
		Host.Run (1.6);
		Assert.True (lion.failpanel.activeSelf);
		Assert.True (lion3.failpanel.activeSelf);
		Assert.Equal (3, Ads);
	}

	[Fact]
	public void DeadLionsStayWhereTheyFall () {
		// A second movelion3 whose back point lies behind its start, so a hit sends it away from
		// its target.
		movelion3 other = Script<movelion3> (l => {
			l.target1.transform.position = new Vector3 (0, 0, 20);
			l.back.transform.position = new Vector3 (0, 0, -5);
		});
		Host.Frame ();
		lion.gethit1 ();
		lion.gethit1 ();
		lion.gethit1 ();
		Vector3 fell = lion.transform.position;
		other.gethit1 ();
		// Runs frames until other.down is true before finishing it off.
		Until (() => other.down);
		other.gethit1 ();
		other.gethit1 ();
		Vector3 fellBack = other.transform.position;
		// lion2 is let within 1 unit of its player before its two hits.
		Until (() => (lion2.player.transform.position - lion2.transform.position).magnitude < 1);
		lion2.gethit1 ();
		lion2.gethit1 ();
		Host.Run (1);
		Assert.Equal (fell, lion.transform.position);
		Assert.False (lion.failpanel.activeSelf);
		Assert.Equal (fellBack, other.transform.position);
		Assert.False (other.failpanel.activeSelf);
		Assert.NotEqual (lion2.player.transform.position, lion2.transform.position);
		Assert.Equal ("3", lion.killed.text);
	}

	[Fact]
	public void HitLionRetreatsAndFailsButNotAfterSuccess () {
		Pass (9);
		lion.gethit1 ();
		Host.Run (2.5);
		Assert.False (lion.failpanel.activeSelf);
		Host.Run (5);
		Assert.Equal (lion.movedown.transform.position, lion.transform.position);
		Assert.True (lion.failpanel.activeSelf);

		// Clearing the panel and the fail flag by hand lets the same lion show that failp does
		// nothing after success. Pass stays at 9 and Selection becomes 0.
		lion.failpanel.SetActive (false);
		lion.fail = false;
		lion.missionsuccess ();
		lion.failp ();
		Assert.False (lion.failpanel.activeSelf);
		Progress (9, 0);
	}
}
