/*
 * Checks level seven, where a zebra runs a zigzag path and a lion chases it on its own path.
 * Killing the lion wins. The zebra being shot, escaping, or the countdown running out fails, about
 * a second after each cause. Level7 builds both for each test, and Step and Until measure speed
 * and timing.
 */
using UnityEngine;
using Xunit;

public class Level7Tests : Game {
	movezebra zebra;
	afterzebra lion;

	/// <summary>
	/// The zebra's waypoints are zebraStep apart on z. The lion starts at x = 100, 3 behind the
	/// start, on its own path with points 4 apart. One frame starts both.
	/// </summary>
	void Level7 (float zebraStep) {
		zebra = Script<movezebra> (z => z.target = Path (zebraStep));
		lion = Script<afterzebra> (l => {
			l.target = Path (4, 100);
			l.Zebra = zebra.gameObject;
		}, At (100, -3));
		Host.Frame ();
	}

	[Fact]
	public void LionKilledWinsLevelSevenAndKeepsTheZebraFailOut () {
		Level7 (2);
		Pass (7);
		Host.Run (1);
		Assert.True (zebra.t1 && !zebra.t2);
		Assert.Equal ("29", zebra.time.text);
		// Two hits leave the lion running. A third kills it, shows the good panel within 0.04 s
		// and freezes time.
		lion.gethit1 ();
		lion.gethit1 ();
		Host.Run (0.4);
		Assert.True (lion.l.GetBool ("run"));
		Assert.False (lion.isdead);
		lion.gethit1 ();
		Host.Run (0.04);
		Assert.True (lion.good.activeSelf);
		Assert.True (lion.l.GetBool ("death"));
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (1, Ads);
		Host.Run (2);
		Assert.False (lion.succ.activeSelf);
		// Success waits for CloseGood and shows within about a second of it.
		lion.CloseGood ();
		Host.Run (1.1);
		Assert.True (lion.succ.activeSelf);
		Assert.True (lion.l.GetBool ("death"));
		Assert.Equal (0, Time.timeScale);
		Progress (8, 8);

		zebra.fail ();
		Assert.True (movezebra.d);
		Assert.False (zebra.failp.activeSelf);
		Loads (lion.next, "level8gameplay");
	}

	[Fact]
	public void ZebraShotFailsASecondLaterAndKeepsLionSuccessOut () {
		Level7 (2);
		Pass (7);
		Host.Run (0.5);
		zebra.gethit1 ();
		Vector3 shot = zebra.transform.position;
		Host.Run (0.9);
		Assert.False (zebra.failp.activeSelf);
		Assert.Equal (shot, zebra.transform.position);
		Host.Run (0.2);
		Assert.True (zebra.failp.activeSelf);
		Assert.Equal (0, Time.timeScale);
		lion.success ();
		Assert.False (lion.succ.activeSelf);
		Progress (7, 0);
	}

	[Fact]
	public void ZebraEscapingFailsASecondLater () {
		Level7 (2);
		// From the origin, the 18 zigzag legs are each about 2.83 units, so about 51 units are
		// covered in 17 to 17.5 s.
		Assert.InRange (Until (() => zebra.t18), 17, 17.5);
		Assert.Equal (zebra.target [17].transform.position, zebra.transform.position);
		Host.Run (0.9);
		Assert.False (zebra.failp.activeSelf);
		Host.Run (0.2);
		Assert.True (zebra.failp.activeSelf);
	}

	[Fact]
	public void OutOfTimeFailsAfterTheCountdownShowsOne () {
		Level7 (10);
		// With waypoints 10 apart the zebra cannot finish in time. The countdown shows 1 at 30.5
		// s, the zebra has stopped, and failure comes between 30.9 and 31.1 s.
		Host.Run (30.5);
		Assert.Equal ("1", zebra.time.text);
		Vector3 stopped = zebra.transform.position;
		Host.Run (0.4);
		Assert.Equal (stopped, zebra.transform.position);
		Assert.False (zebra.failp.activeSelf);
		Host.Run (0.2);
		Assert.True (zebra.failp.activeSelf);
	}

	[Fact]
	public void LionTakesItsWaypointsStrictlyInOrderFasterOnLegsElevenAndFourteen () {
		Level7 (10);
		// A second lion placed on its third waypoint must stay there, because waypoints are taken
		// in order.
		afterzebra stuck = Script<afterzebra> (l => {
			l.target = Path (4, 200);
			l.transform.position = l.target [2].transform.position;
			l.Zebra = zebra.gameObject;
		});
		Until (() => lion.t11);
		// The distance covered per 0.1 s is expected to be 1, then 0.3, then 1 again at these
		// three checkpoints.
		Assert.Equal (1, Step (lion), 2);
		Until (() => lion.t12);
		Assert.Equal (0.3, Step (lion), 2);
		Until (() => lion.t14);
		Assert.Equal (1, Step (lion), 2);
		Assert.Equal (stuck.target [2].transform.position, stuck.transform.position);

		Until (() => lion.t15);
		// With the zebra 3 units ahead, the lion's next step is between 0.9 and 1.
		lion.Zebra.transform.position = lion.transform.position + new Vector3 (0, 0, 3);
		Assert.InRange (Step (lion), 0.9f, 1);
	}

	/// <summary>
	/// Distance the lion covers in 0.1 s of running.
	/// </summary>
	static float Step (afterzebra lion) {
		Vector3 from = lion.transform.position;
		Host.Run (0.1);
		return (lion.transform.position - from).magnitude;
	}

	[Fact]
	public void PauseAndDialogs () {
		Level7 (2);
		Pauses (lion.pauseon, lion.resume, lion.pausep);
		lion.ShowRestrt ();
		Loads (lion.RestartOK, "level7gameplay");
		Loads (lion.BackHomeOK, "Menu");
	}
}
