/*
 * Drives the enemy and pedestrian scripts through Host frames and tagged hits, then checks the
 * clips they play, the bullets they fire, and when they die and are counted. Each test builds its
 * objects and attaches scripts with Make, whose object fields arrive already set (agent.path is
 * never assigned by hand). Time then moves in 0.02 s frames through Host.Run, so each timed change
 * can be pinned to within a frame. Bullets are counted as children of an object named EnemyBullet,
 * which every shooting test makes first. Static flags and counters such as NewShoot.chalao,
 * BasicAI2.deathbool and EnmyLife.Counter are shared state that the tests set and read.
 */
using UnityEngine;
using UnityStandardAssets.Characters.ThirdPerson;
using Xunit;

public class EnemyTests : Scene
{
	[Fact]
	public void SoldierPlaysTheClipOfItsState()
	{
		GameObject soldier = new GameObject("Soldier");
		Animation clips = soldier.AddComponent<Animation>();
		BasicAI2 ai = Make<BasicAI2>(soldier);
		ai.alive = true;
		ai.state = BasicAI2.State.CHASE;
		// 0.1 s is five 0.02 s frames: the first one runs Start, and every one runs Update, so the
		// clip for the new state has time to begin.
		Host.Run(0.1f);
		Assert.True(clips.IsPlaying("run"));
		ai.state = BasicAI2.State.IDLE;
		Host.Run(0.1f);
		Assert.True(clips.IsPlaying("idle"));
	}

	[Fact]
	public void EnemyRangeStartsAndStopsFiringAtThePlayer()
	{
		GameObject enemy = new GameObject("Enemy");
		Animation clips = enemy.AddComponent<Animation>();
		AgentTraffic agent = Make<AgentTraffic>(enemy);
		// The blank PathTraffic has no nodes of its own, and AgentTraffic's Update indexes
		// path.nodes, so one node is given here.
		agent.path.nodes = new[] { new GameObject("Node").transform };
		LookAtt look = Make<LookAtt>(enemy);
		NRange range = Make<NRange>();
		range.Enemy = clips;
		GameObject bullets = new GameObject("EnemyBullet");
		for (int i = 0; i < 2; i++)
		{
			range.fire[i] = new GameObject("Fire" + i);
			range.fire[i].transform.position = new Vector3(0, 0, 100);
			range.fire[i].AddComponent<Animation>();
			Make<NewShoot1>(range.fire[i]);
		}
		Host.Run(0.1f);
		Assert.False(range.fire[0].activeSelf || range.fire[1].activeSelf);

		Hit(range, "Player");
		Assert.True(range.fire[0].activeSelf && range.fire[1].activeSelf);
		Assert.False(agent.enabled);
		Assert.True(clips.IsPlaying("idle") && look.enabled);
		Host.Run(0.6f);
		Assert.Equal(4, Children(bullets.transform));

		Hit(range, "Player", "OnTriggerExit");
		Assert.True(agent.enabled);
		Assert.True(clips.IsPlaying("run"));
		// LookAtt goes off between 0.9 and 1.0 s after the exit, and the bullet count stays at 4,
		// so no shot is fired after the Player leaves.
		Host.Run(0.9f);
		Assert.True(look.enabled);
		Host.Run(0.1f);
		Assert.False(look.enabled);
		Assert.Equal(4, Children(bullets.transform));
	}

	[Fact]
	public void EnemyRobotDrainsOnFireAndIsCountedFiveSecondsAfterDying()
	{
		GameObject body = new GameObject("EnemyRobot");
		body.transform.position = new Vector3(0, 0, 100);
		NewShoot shooting = Make<NewShoot>(body);
		EnmyLife robot = Make<EnmyLife>(body);
		robot.EnemyRobot = body;
		robot.healthh = 50;
		Host.Run(0.02f);
		Assert.Equal("50", robot.Enmyhelth.text);
		Hit(robot, "Fire");
		// The expected text goes 50, then 35 after 1 s, then 5 after 3 s more; the Player hit then
		// leaves it at 5, so only Fire drains it.
		Host.Run(1f);
		Assert.Equal("35", robot.Enmyhelth.text);
		Host.Run(3f);
		Assert.Equal("5", robot.Enmyhelth.text);
		Hit(robot, "Player");
		Host.Run(1f);
		Assert.Equal("5", robot.Enmyhelth.text);

		Hit(robot, "Fire");
		Host.Run(0.4f);
		Assert.True(robot.Enemy.GetBool("death"));
		Assert.False(robot.Enemy.GetBool("idle") || shooting.enabled);
		// The counter is still 0 at 0.4 + 4.9 = 5.3 s after the second Fire and reaches 1 by 5.5
		// s.
		Host.Run(4.9f);
		Assert.Equal(0, EnmyLife.Counter);
		Host.Run(0.2f);
		Assert.Equal(1, EnmyLife.Counter);
		// True because the robot is destroyed: the stub Object's == treats a destroyed object as
		// null.
		Assert.True(robot == null);
	}

	[Fact]
	public void SoldierDiesWhenFireEmptiesItsBar()
	{
		GameObject body = new GameObject("Soldier");
		Animation clips = body.AddComponent<Animation>();
		BasicAI2 soldier = Make<BasicAI2>(body);
		soldier.Enemyhealth = 0.5f;
		soldier.R2.SetActive(false);
		Host.Run(0.02f);
		// Hit returns the shot it made, so the test can see that the soldier switched it off.
		GameObject shot = Hit(soldier, "Fire");
		Hit(soldier, "Player");
		Assert.Equal(0.5f, soldier.EnemyHealth.fillAmount);
		Assert.False(shot.activeSelf);
		Hit(soldier, "Fire");
		Host.Run(0.04f);
		Assert.True(clips.IsPlaying("death") && BasicAI2.deathbool);
		Assert.True(soldier.cubee == null);
		// The count is still 0 at 0.04 + 2.9 = 2.94 s after the killing Fire and reaches 1 by 3.04
		// s.
		Host.Run(2.9f);
		Assert.Equal(0, BasicAI2.counter);
		Host.Run(0.1f);
		Assert.Equal(1, BasicAI2.counter);
		Assert.Equal(1, Genral.Enemycounter);
		Assert.False(BasicAI2.deathbool);
		Assert.True(soldier.R2.activeSelf && soldier == null);
	}

	[Fact]
	public void RobotShooterFiresWhileItsTargetIsWithin50()
	{
		GameObject bullets = new GameObject("EnemyBullet");
		NewShoot shooter = Make<NewShoot>();
		shooter.shootForce = 100;
		shooter.target[0].transform.position = new Vector3(0, 0, 50);
		Host.Run(0.4f);
		Assert.True(Children(bullets.transform) > 0);
		Rigidbody bullet = bullets.transform.GetChild(0).GetComponent<Rigidbody>();
		// With shootForce 100, the stub Rigidbody's AddForce gives 100 × 0.02 = 2 along z, which
		// is the speed one push of 100 toward the target at z 50 would give.
		Assert.Equal(2f, bullet.velocity.z, 3);
		Assert.Equal(shooter.shootPosition.position.z, bullet.position.z);

		// At 51 the target is out of range; the count is read after one 0.4 s run, so the next 0.4
		// s can show that no new bullet appears.
		shooter.target[0].transform.position = new Vector3(0, 0, 51);
		Host.Run(0.4f);
		int fired = Children(bullets.transform);
		Host.Run(0.4f);
		Assert.Equal(fired, Children(bullets.transform));
		Assert.False(NewShoot.chalao);
	}

	[Fact]
	public void ShootersHoldFireOutOfRangeOrWhileAnEnemyDies()
	{
		GameObject bullets = new GameObject("EnemyBullet");
		// With this set to 1, target[1] is the target whose moves change the outcome.
		MainmenuScript.LionVsTigerINT = 1;
		NewShoot shooter = Make<NewShoot>();
		shooter.target[1].transform.position = new Vector3(0, 0, 60);
		Host.Run(0.02f);
		BasicAI2.deathbool = true;
		shooter.target[1].transform.position = Vector3.zero;
		Host.Run(0.5f);
		Assert.Equal(0, Children(bullets.transform));
		shooter.enabled = false;

		GameObject body = new GameObject("Pedestrian");
		Animation clips = body.AddComponent<Animation>();
		NewShoot1 pedestrian = Make<NewShoot1>(body);
		// No bullet comes at 31 but one does at 30, so NewShoot1's range ends between those two
		// distances.
		pedestrian.target[1].transform.position = new Vector3(0, 0, 31);
		GameObject other = new GameObject("FarPedestrian");
		other.AddComponent<Animation>();
		other.transform.position = new Vector3(0, 0, 100);
		NewShoot1 far = Make<NewShoot1>(other);
		// The far pedestrian shoots from its own place at z 100, so a bullet it fired could not
		// start at z 0.
		far.shootPosition = other.transform;
		Host.Run(0.7f);
		Assert.True(clips.IsPlaying("idle"));
		Assert.Equal(0, Children(bullets.transform));
		pedestrian.target[1].transform.position = new Vector3(0, 0, 30);
		Host.Run(0.6f);
		Assert.True(clips.IsPlaying("shoott"));
		Assert.True(Children(bullets.transform) > 0);
		// z 0 is where the near pedestrian stands, so the first bullet is the near one's.
		Assert.Equal(0f, bullets.transform.GetChild(0).position.z);
	}

	[Fact]
	public void ShootingZoneSwitchesFiringWhileThePlayerIsInside()
	{
		ShootON zone = Make<ShootON>();
		// Only Player hits switch the flag: Fire is ignored both on entering and on leaving.
		Hit(zone, "Fire");
		Assert.False(NewShoot.chalao);
		Hit(zone, "Player");
		Assert.True(NewShoot.chalao);
		Hit(zone, "Fire", "OnTriggerExit");
		Assert.True(NewShoot.chalao);
		Hit(zone, "Player", "OnTriggerExit");
		Assert.False(NewShoot.chalao);
	}

	[Fact]
	public void TrafficAgentWalksItsPathNodeByNode()
	{
		AgentTraffic agent = Make<AgentTraffic>();
		agent.speed = 10;
		agent.path.nodes = new[] { new GameObject("Node0").transform, new GameObject("Node1").transform };
		agent.path.nodes[0].position = new Vector3(0, 0, 10);
		agent.path.nodes[1].position = new Vector3(10, 0, 10);
		Assert.Equal(10f, agent.path.GetNodePos(1).x);
		// At speed 10, 25 frames of 0.02 s move 5 toward Node0 at z 10. After 1 s more the agent
		// has reached Node0 at 1.0 s and gone 5 toward Node1. It reaches Node1 at 2.0 s, and the
		// node index wraps back to 0, so at 2.5 s it is 5 back toward Node0.
		Host.Run(0.5f);
		Assert.Equal(5f, agent.transform.position.z, 3);
		Assert.Equal(1f, agent.transform.forward.z, 3);
		Host.Run(1f);
		Assert.Equal(5f, agent.transform.position.x, 3);
		Assert.Equal(1f, agent.transform.forward.x, 3);
		Host.Run(1f);
		Assert.Equal(5f, agent.transform.position.x, 3);
		Assert.Equal(-1f, agent.transform.forward.x, 3);
	}

	[Fact]
	public void PedestrianWalksToAndFro()
	{
		People walker = Make<People>();
		walker.speed = 10;
		// Euler y 90 turns the forward vector from +z to +x before the first frame.
		walker.transform.Rotate(0, 90, 0);
		Host.Run(0.5f);
		Assert.True(walker.transform.forward.x < -0.99f);
		Host.Run(0.5f);
		Assert.True(walker.transform.forward.x > 0.99f);
		Assert.InRange(walker.transform.localPosition.x, -0.2f, 0.3f);
	}

	/// <summary>
	/// Makes EnemyBullet first for bullets, then a pedestrian whose LookAtt and NewShoot1 start
	/// switched off, so the tests can see People2 switch them on when shot.
	/// </summary>
	static People2 Pedestrian()
	{
		new GameObject("EnemyBullet");
		GameObject body = new GameObject("Pedestrian");
		body.AddComponent<Animation>();
		body.AddComponent<Rigidbody>();
		Make<People>(body);
		Make<LookAtt>(body).enabled = false;
		Make<NewShoot1>(body).enabled = false;
		return Make<People2>(body);
	}

	[Fact]
	public void ShotPedestrianFightsBackAndDiesOnTheTenthHit()
	{
		People2 pedestrian = Pedestrian();
		Host.Run(0.02f);
		Hit(pedestrian, "Fire");
		Assert.True(pedestrian.GetComponent<LookAtt>().enabled && pedestrian.GetComponent<NewShoot1>().enabled);
		Assert.False(pedestrian.GetComponent<People>().enabled);
		Assert.True(pedestrian.GetComponent<Animation>().IsPlaying("shoott"));
		// With the first hit, 9 Fires in all leave it alive; the tenth kills it.
		for (int i = 0; i < 8; i++)
			Hit(pedestrian, "Fire");
		Host.Run(0.1f);
		Assert.False(pedestrian.GetComponent<Animation>().IsPlaying("die"));
		Hit(pedestrian, "Fire");
		Host.Run(0.02f);
		Assert.True(pedestrian.GetComponent<Animation>().IsPlaying("die"));
		Assert.True(pedestrian.GetComponent<Rigidbody>().isKinematic);
		Assert.False(pedestrian.GetComponent<NewShoot1>().enabled || pedestrian.GetComponent<LookAtt>().enabled);
		// 0.02 + 2.7 = 2.72 s after the tenth hit the body is destroyed.
		Host.Run(2.7f);
		Assert.True(pedestrian == null);
	}

	[Fact]
	public void CarOrParticlesKillAPedestrianAtOnce()
	{
		foreach (bool byCar in new[] { true, false })
		{
			People2 pedestrian = Pedestrian();
			Host.Run(0.02f);
			if (byCar)
				Hit(pedestrian, "car");
			else
				pedestrian.gameObject.SendMessage("OnParticleCollision", new GameObject("Smoke"));
			Assert.True(pedestrian.GetComponent<Animation>().IsPlaying("die"));
			Assert.False(pedestrian.GetComponent<People>().enabled);
			// Still present 2.68 s after the hit and gone by 2.72 s, so removal comes at about 2.7
			// s, in both passes.
			Host.Run(2.68f);
			Assert.True(pedestrian != null);
			Host.Run(0.04f);
			Assert.True(pedestrian == null);
		}
	}
}
