/*
 * Checks small behaviours one component at a time: the round timer, the off-screen marker, the
 * blast and glow effects, spinning and look-at components, projectile lifetime, scene start and
 * the punch and kick buttons. Each test makes the component, sets its fields, runs the host for
 * set durations and asserts on transforms, velocities, text or active flags.
 */
using UnityEngine;
using Xunit;

public class MotionTests : Scene
{
	[Fact]
	public void TimerCountsDownInWholeSecondsThenEndsTheRound()
	{
		Timer timer = Make<Timer>();
		// 10.4 s shows as 10 in white and one second later as 9 in red; the round ends between
		// 10.32 and 10.52 s, printing interstitial index 3, showing the game-over panel, hiding
		// the text and setting time scale 0.
		timer.timer = 10.4f;
		timer.gameoverpanel.SetActive(false);
		Host.Run(0.02f);
		Assert.Equal("10", timer.Text.text);
		Assert.Equal(Color.white, timer.Text.color);
		Host.Run(1f);
		Assert.Equal("9", timer.Text.text);
		Assert.Equal(Color.red, timer.Text.color);
		Host.Run(9.3f);
		Assert.False(timer.gameoverpanel.activeSelf);
		Assert.Contains("interstitial asked for scene index 3", Printed(() => Host.Run(0.2f)));
		Assert.True(timer.gameoverpanel.activeSelf);
		Assert.False(timer.Text.enabled);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void OffScreenMarkerStaysInTheChosenFormsView()
	{
		MainmenuScript.LionVsTigerINT = 2;
		OFFSCreen marker = Make<OFFSCreen>();
		Transform goal = new GameObject("Goal").transform;
		// The goal lies far right and below a camera at z -10, so on both frames the marker is
		// held at viewport (1, 0), the bottom-right edge; with LionVsTigerINT at 2 the test reads
		// cam[2].
		goal.position = new Vector3(300, -346, 100);
		marker.transform.parent = goal;
		marker.cam[2].transform.position = new Vector3(0, 0, -10);
		for (int frame = 0; frame < 2; frame++)
		{
			Host.Run(0.02f);
			Vector3 seen = marker.cam[2].WorldToViewportPoint(marker.transform.position);
			Assert.InRange(seen.x, 0.999f, 1.001f);
			Assert.InRange(seen.y, -0.001f, 0.001f);
		}
		// With the goal at y -46, a local y of 46 puts the marker back at world height 0.
		goal.position = new Vector3(0, -46, 180);
		Host.Run(0.02f);
		Assert.Equal(46f, marker.transform.localPosition.y);
	}

	[Fact]
	public void BlastPushesBodiesWithinItsRadiusEveryFrame()
	{
		ParticlDetec blast = Make<ParticlDetec>();
		Rigidbody[] bodies = new Rigidbody[2];
		for (int i = 0; i < 2; i++)
		{
			bodies[i] = new GameObject("Body" + i).AddComponent<Rigidbody>();
			bodies[i].gameObject.AddComponent<BoxCollider>();
			// Body 0 at x 2 lies inside the radius and body 1 at x 6 outside; body 0's x velocity
			// doubles on the second frame, so the push is applied again every frame.
			bodies[i].transform.position = new Vector3(i == 0 ? 2 : 6, 0, 0);
		}
		Host.Run(0.02f);
		float pushed = bodies[0].velocity.x;
		Assert.True(pushed > 0 && bodies[0].velocity.y > 0);
		Host.Run(0.02f);
		Assert.Equal(2 * pushed, bodies[0].velocity.x, 4);
		Assert.Equal(0f, bodies[1].velocity.magnitude);
	}

	[Fact]
	public void GlowButtonBobsAboutItsStart()
	{
		GlowButton glow = Make<GlowButton>();
		glow.transform.position = new Vector3(0, 1, 0);
		// Starting at y 1, after 3.14 s the button sits just under y 3.
		Host.Run(3.14f);
		Assert.InRange(glow.transform.position.y, 2.99f, 3f);
	}

	[Fact]
	public void RotationSpinsAtItsSpeed()
	{
		Rotation spin = Make<Rotation>();
		// Turning 90 degrees a second about up for 1 s moves forward from +z to +x.
		spin.RotateAmount = Vector3.up;
		spin.forwardSpeed = 90;
		Host.Run(1f);
		Assert.InRange(spin.transform.forward.x, 0.999f, 1f);
	}

	[Fact]
	public void LohhAndLookAttFaceTheirTargets()
	{
		Lohh lohh = Make<Lohh>();
		lohh.target.position = new Vector3(0, 0, -5);
		MainmenuScript.LionVsTigerINT = 1;
		LookAtt look = Make<LookAtt>();
		look.target[1].transform.position = new Vector3(5, 0, 0);
		Host.Run(0.02f);
		Assert.InRange(lohh.transform.forward.z, -1f, -0.999f);
		Assert.InRange(look.transform.forward.x, 0.999f, 1f);
		// LookAtt follows target[1] while LionVsTigerINT is 1 and target[2] once it becomes 2.
		MainmenuScript.LionVsTigerINT = 2;
		look.target[2].transform.position = new Vector3(0, 5, 0);
		Host.Run(0.04f);
		Assert.InRange(look.transform.forward.y, 0.999f, 1f);
	}

	[Fact]
	public void ProjectileGoesAfterItsTimerOrSoonAfterAHit()
	{
		Destroyy timed = Make<Destroyy>();
		timed.timer = 1;
		Destroyy hit = Make<Destroyy>();
		hit.timer = 5;
		Host.Run(0.02f);
		// The hit object is still there 0.28 s after the collision and gone 0.04 s later, well
		// before its 5 s timer; the timed one goes between 0.34 and 1.04 s.
		hit.gameObject.SendMessage("OnCollisionEnter", new Collision());
		Host.Run(0.28f);
		Assert.True(hit != null);
		Host.Run(0.04f);
		Assert.True(hit == null);
		Assert.True(timed != null);
		Host.Run(0.7f);
		Assert.True(timed == null);
	}

	[Fact]
	public void SceneStartResumesTimeAndHidesItems()
	{
		Time.timeScale = 0;
		StartScript start = Make<StartScript>();
		Host.Run(0.02f);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(start.multipleitem[0].activeSelf || start.multipleitem[3].activeSelf);
	}

	[Fact]
	public void PunchAndKickButtons()
	{
		RobotContro controls = Make<RobotContro>();
		Animation clips = controls.robot.AddComponent<Animation>();
		// PuchON is cleared before each press so the assert proves the press sets it; each down
		// hides its button and the release shows it again.
		RobotContro.PuchON = false;
		controls.PunchDown();
		Assert.True(clips.IsPlaying("Punch") && RobotContro.PuchON);
		Assert.False(controls.punch.activeSelf);
		controls.Punch();
		Assert.True(controls.punch.activeSelf);
		RobotContro.PuchON = false;
		controls.KickDown();
		Assert.True(clips.IsPlaying("Kick") && RobotContro.PuchON);
		Assert.False(controls.kick.activeSelf);
		controls.Kick();
		Assert.True(controls.kick.activeSelf);
	}
}
