using UnityEngine;
using Xunit;

public class AnimalTests : Game {
	[Fact]
	public void PigAndCrocodilePaceUntilDeath () {
		pigmove pig = Script<pigmove> (p => {
			p.target1 = At (0, -4);
			p.target2 = At (0, 4);
		});
		movecoroc croc = Script<movecoroc> (c => {
			c.target1 = At (10, -4);
			c.target2 = At (10, 4);
		}, At (10, 0));
		Host.Run (1);
		Assert.InRange (pig.transform.position.z, 1.9f, 2.1f);
		Host.Run (2);
		Assert.InRange (pig.transform.position.z, 1.9f, 2.1f);
		Assert.True (pig.targ2 && croc.targ2);
		Host.Run (4);
		Assert.InRange (croc.transform.position.z, -2.3f, -1.9f);
		Assert.True (croc.targ1 && !croc.targ2);
		pig.death ();
		croc.death ();
		Vector3 at = croc.transform.position;
		Host.Run (1);
		Assert.Equal (at, croc.transform.position);
		Assert.True (pig.pig.GetBool ("death"));
	}

	[Fact]
	public void WolvesWalkHowlAndDie () {
		movewolf2 patrol = Script<movewolf2> (w => {
			w.target = At (0, 4);
			w.target2 = At (0, 0);
			w.speed = 2;
		});
		MoveWolf walker = Script<MoveWolf> (w => {
			w.wolf2tar = At (10, 10);
			w.speed = 2;
		}, At (10, 0));
		movewolftowardsplayer hunter = Script<movewolftowardsplayer> (w => w.player = At (20, 10), At (20, 0));
		Host.Run (2);
		Assert.InRange (patrol.transform.position.z, 1.9f, 2.1f);
		Assert.InRange (walker.transform.position.z, 3.9f, 4.1f);
		Assert.InRange (hunter.transform.position.z, 7.3f, 7.5f);
		Assert.True (hunter.wolf.GetBool ("howl"));
		Assert.Equal (0.2f, hunter.wolf.speed);
		double howled = Until (() => hunter.foranim);
		Assert.InRange ((hunter.player.transform.position - hunter.transform.position).magnitude, 2.49f, 2.5f);
		Assert.False (hunter.wolf.GetBool ("howl"));
		Assert.Equal (1f, hunter.wolf.speed);
		Host.Run (2 - howled);
		Assert.Equal (4, patrol.transform.position.z, 3);
		Assert.True (patrol.wolf2.GetBool ("idle"));
		Host.Run (3);
		Assert.InRange (patrol.transform.position.z, 1.9f, 2.1f);
		Assert.True (patrol.wolf2.GetBool ("walk"));
		Host.Run (2.5);
		Assert.InRange (patrol.transform.position.z, 0.7f, 1.2f);

		Assert.True (hunter.foranim && !hunter.wolf.GetBool ("howl"));
		hunter.DeadWolf ();
		hunter.dead ();
		Vector3 at = hunter.transform.position;
		Host.Run (1);
		Assert.Equal (at, hunter.transform.position);
		Assert.True (hunter.blood.activeSelf);
		Assert.True (hunter.panel.activeSelf);

		Trigger (walker, "bullet");
		Host.Run (0.5);
		walker.target2 ();
		Host.Run (1);
		Assert.False (walker.wolf1.GetBool ("gethit"));
		Trigger (walker, "bullet");
		Host.Run (1.1);
		Assert.True (walker.wolf1die);
		Assert.True (walker.wolf1.GetBool ("gethit"));

		patrol.Screenshot ();
		Assert.Contains ("CaptureScreenshot asked: /Screenshot.png", log.ToString ());
		Trigger (patrol, "bullet");
		Assert.Equal (0.5f, Time.timeScale);
		Assert.True (patrol.wolf2.GetBool ("death"));
		Assert.False (patrol.player.activeSelf);
		Assert.True (patrol.camsm.activeSelf);
		Host.Run (3.9);
		Assert.Equal (0.5f, Time.timeScale);
		Host.Run (0.2);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void LionWalksOffBloodFadesSphereTurns () {
		movelion lion = Script<movelion> (l => l.target = At (0, 1));
		falseblood blood = Script<falseblood> ();
		spheremove sphere = Script<spheremove> ();
		Host.Run (0.45);
		Assert.True (blood);
		Assert.InRange (lion.transform.position.z, 0.4f, 0.5f);
		Host.Run (0.1);
		Assert.False (blood);
		Host.Run (0.4);
		Assert.True (lion);
		Host.Run (0.1);
		Assert.False (lion);
		Host.Run (1);
		Assert.Equal (10.2, sphere.transform.eulerAngles.y, 1);
	}
}
