/*
 * Checks level six, where a spawner 50 units up z sends lions toward the player. Two hits kill a
 * lion, and lasting about twenty seconds wins. A lion reaching the end zone fails the level and
 * keeps success out.
 */
using UnityEngine;
using Xunit;

public class Level6Tests : Game {
	over6 over;

	public Level6Tests () {
		new GameObject ("player") { tag = "Respawn" };
		over = Script<over6> ();
		GameObject prefab = Hidden ("lion");
		prefab.tag = "ins";
		// The hidden prefab carries the lion script, an animator and the ins tag, which is how the
		// test finds each copy the spawner makes.
		prefab.AddComponent<l6movelion> ().l3 = prefab.AddComponent<Animator> ();
		Script<inslion> (s => s.lion = prefab, At (0, 50));
		Host.Frame ();
	}

	[Fact]
	public void LionsComeEveryTwoSecondsDieOnTheSecondHitAndTwentySecondsWin () {
		Pass (6);
		Host.Run (1.9);
		Assert.Null (GameObject.FindGameObjectWithTag ("ins"));
		// The first lion appears between 1.9 and 2.1 s.
		Host.Run (0.2);
		GameObject lion = GameObject.FindGameObjectWithTag ("ins");
		l6movelion script = lion.GetComponent<l6movelion> ();
		Host.Run (0.5);
		// In 0.5 s it comes 2 to 3 units down from z = 50.
		Assert.InRange (lion.transform.position.z, 47, 48);
		script.gethit1 ();
		script.gethit1 ();
		// After two hits at 2.6 s, the count shows 1 only by 3.2 s. The body stays put until 4.0 s
		// and is gone by 4.3 s.
		Host.Run (0.4);
		Assert.Equal ("0", over.killed.text);
		Host.Run (0.2);
		Assert.Equal ("1", over.killed.text);
		Assert.True (script.l3.GetBool ("death"));
		Vector3 dead = lion.transform.position;
		Host.Run (0.8);
		Assert.True (lion);
		Assert.Equal (dead, lion.transform.position);
		Host.Run (0.3);
		Assert.False (lion);

		// The countdown reads 10 at 10.8 s, and success shows between 19.4 and 20.1 s.
		Host.Run (6.5);
		Assert.Equal ("10", over.tim.text);
		Host.Run (8.6);
		Assert.False (over.success.activeSelf);
		Host.Run (0.7);
		Assert.True (over.success.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Host.Run (1);
		Assert.Equal (1, Ads);
		Progress (7, 7);

		Loads (over.next, "level7gameplay");
	}

	[Fact]
	public void LionReachingThePlayerFailsAndKeepsSuccessOut () {
		Pass (6);
		// A bullet in the end zone does nothing. An ins-tagged lion fails the level, and success
		// does not come in the next 21 s.
		Trigger (over, "bullet");
		Host.Frame ();
		Assert.False (over.failp.activeSelf);
		Trigger (over, "ins");
		Host.Frame ();
		Assert.True (over.failp.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Pauses (over.pause, over.resume, over.pausep);
		Host.Run (21);
		Assert.False (over.success.activeSelf);
		Progress (6, 0);
	}
}
