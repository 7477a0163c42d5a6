/*
 * Checks the camera follower and the player controls. The follower must ease from below toward a
 * point behind and above its turned target, and one with no target must stay put. Side buttons
 * move the player in fixed steps, and tilt turns the view.
 */
using UnityEngine;
using Xunit;

public class CameraTests : Game {
	[Fact]
	public void CameraEasesBehindAndAboveItsTarget () {
		GameObject target = At (0, 0);
		target.transform.Rotate (0, 90, 0);
		SmoothFollow follow = Script<SmoothFollow> (f => f.target = target.transform, At (0, -10));
		SmoothFollow idle = Script<SmoothFollow> (f => f.target = null, At (3, 3));
		Host.Frame ();
		Assert.InRange (follow.transform.position.y, 0.1f, 0.3f);
		Host.Run (5);
		Assert.Equal (-10, follow.transform.position.x, 1);
		Assert.Equal (5, follow.transform.position.y, 1);
		Assert.Equal (0, follow.transform.position.z, 1);
		Assert.Equal (90, follow.transform.eulerAngles.y, 1);
		// A follower 5 up and 10 behind its target looks down at the angle whose tangent is 5/10,
		// about 26.6 degrees.
		Assert.Equal (26.6, follow.transform.eulerAngles.x, 1);
		Assert.Equal (new Vector3 (3, 0, 3), idle.transform.position);
	}

	[Fact]
	public void PlayerStepsToTheSidesAndTiltTurnsTheView () {
		moveplayer buttons = Script<moveplayer> (m => {
			m.player = At (0, 0);
			m.leftside = At (-5, 0);
			m.rightside = At (5, 0);
		});
		Input.acceleration = new Vector3 (0.5f, 0, 0);
		sensor tilt = Script<sensor> ();
		Host.Run (0.06);
		Assert.Equal (30, tilt.transform.eulerAngles.z, 3);
		buttons.left ();
		Assert.Equal (new Vector3 (-0.4f, 0, 0), buttons.player.transform.position);
		buttons.right ();
		buttons.right ();
		Assert.Equal (new Vector3 (0.4f, 0, 0), buttons.player.transform.position);
		// One left step gives -0.4 and two right steps give 0.4, so each step is 0.4. Twenty more
		// would reach 8.4, so the player must stop at the right marker at x = 5.
		for (int i = 0; i < 20; i++)
			buttons.right ();
		Assert.Equal (new Vector3 (5, 0, 0), buttons.player.transform.position);
	}
}
