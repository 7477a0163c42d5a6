/*
 * Checks level eight, a zebra and a lion on paths as in level seven. The lion dies on its fourth
 * hit, a shot zebra fails the level, and the home dialog loads Main.
 */
using UnityEngine;
using Xunit;

public class Level8Tests : Game {
	z8move zebra;
	liontowardzebra lion;

	public Level8Tests () {
		zebra = Script<z8move> (z => z.target = Path (2));
		lion = Script<liontowardzebra> (l => l.target = Path (4, 100), At (100, -3));
		Host.Frame ();
	}

	[Fact]
	public void FourthHitKillsTheLionAndWinsLevelEight () {
		Pass (8);
		Host.Run (1);
		Assert.True (zebra.t1 && !zebra.t2);
		Assert.Equal ("29", zebra.time.text);
		Assert.InRange (Until (() => lion.t1), 1.3, 1.5);
		// Three hits leave the lion alive. The fourth stops it, and success follows between 0.9
		// and 1.1 s later.
		for (int hit = 0; hit < 3; hit++)
			lion.gethit1 ();
		Host.Run (0.5);
		Assert.False (lion.isdead);
		Vector3 at = lion.transform.position;
		lion.gethit1 ();
		Host.Run (0.9);
		Assert.Equal (at, lion.transform.position);
		Assert.False (lion.scucc.activeSelf);
		Host.Run (0.2);
		Assert.True (lion.scucc.activeSelf);
		Assert.True (lion.l.GetBool ("death"));
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (1, Ads);
		Progress (9, 9);
		// After success, a pause round trip and 30 more seconds must not bring up the zebra's fail
		// panel.
		Pauses (zebra.pause, zebra.resume, zebra.pausep);
		Host.Run (30);
		Assert.False (zebra.failp.activeSelf);

		Loads (lion.next, "level9");
	}

	[Fact]
	public void ZebraShotFailsAndKeepsLionSuccessOut () {
		Pass (8);
		zebra.gethit1 ();
		Host.Run (1.1);
		Assert.True (zebra.failp.activeSelf);
		Assert.True (z8move.f);
		lion.success ();
		Assert.False (lion.scucc.activeSelf);
		Progress (8, 0);
	}

	[Fact]
	public void OutOfTimeFailsOnce () {
		// The countdown runs out by 31.1 s, and the following second asks for only one ad.
		Host.Run (31.1);
		Assert.True (zebra.failp.activeSelf);
		Host.Run (1);
		Assert.Equal (1, Ads);
	}

	[Fact]
	public void PauseAndDialogs () {
		Pauses (zebra.pause, zebra.resume, zebra.pausep);
		zebra.ShowRestrt ();
		Loads (zebra.RestartOK, "level8gameplay");
		zebra.BackHome ();
		// Level eight's home dialog loads the scene named Main, not Menu as in the earlier levels.
		Loads (zebra.BackHomeOK, "Main");
	}
}
