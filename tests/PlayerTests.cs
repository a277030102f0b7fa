/*
 * Tests the robot's and car's health components, the tank firing component and the shell
 * explosion. Death in either health component sets the static TankShooting.whengameover, enables
 * the Grayscale effects that Grey adds to the cameras, and after a delay requests interstitial
 * index 3 and shows the fail panel with time scale 0. The firing tests count shells parented under
 * a BulletsPrefabs object.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class PlayerTests : Scene
{
	static void Grey(GameObject[] cameras)
	{
		foreach (GameObject camera in cameras)
			camera.AddComponent<Grayscale>();
	}

	[Fact]
	public void RobotDiesWhenBulletsEmptyItsHealth()
	{
		PlayerHealth health = Make<PlayerHealth>();
		Animation clips = health.robot.AddComponent<Animation>();
		Grey(health.cameras);
		// With health 0.5 the first bullet leaves the bar at 0.5 and a second one kills; after a
		// hit the bullet is destroyed and the spark shows for about 0.5 s.
		health.playerhealth = 0.5f;
		health.Failpanel.SetActive(false);
		Host.Run(0.02f);
		Assert.False(health.cameras[0].GetComponent<Grayscale>().enabled);
		GameObject bullet = Hit(health, "EnemyBullet");
		Assert.Equal(0.5f, health.PlayrHealth.fillAmount);
		Assert.True(health.sparkparticle.activeSelf);
		Host.Run(0.48f);
		Assert.True(bullet == null && health.sparkparticle.activeSelf);
		Host.Run(0.04f);
		Assert.False(health.sparkparticle.activeSelf);

		Hit(health, "EnemyBullet");
		Host.Run(0.02f);
		Assert.False(health.Controls.activeSelf || health.Joystick.activeSelf || health.minimap.activeSelf);
		Assert.True(TankShooting.whengameover && clips.IsPlaying("death"));
		Assert.True(health.cameras[3].GetComponent<Grayscale>().enabled);
		// Death slows time to 0.3; nothing is printed over the next 2.3 s and the ad request comes
		// within 0.04 s after, when the bar is back at 1.
		Assert.Equal(0.3f, Time.timeScale);
		Assert.Equal("", Printed(() => Host.Run(2.3f)));
		Assert.Contains("interstitial asked for scene index 3", Printed(() => Host.Run(0.04f)));
		Assert.Equal(1f, health.PlayrHealth.fillAmount);
		Assert.True(health.Failpanel.activeSelf);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void CarIsDestroyedWhenBulletsEmptyItsHealth()
	{
		PlayerHealth1 health = Make<PlayerHealth1>();
		Rigidbody car = health.CAr.AddComponent<Rigidbody>();
		Grey(health.cameras);
		// At health 1 a single bullet wrecks the car: it turns kinematic and the destroy effect
		// shows, and between 3.92 and 4.02 s the fail panel appears while whengameover and
		// isKinematic are reset.
		health.playerhealth = 1;
		health.Failpanel.SetActive(false);
		Host.Run(0.02f);
		Assert.False(health.cardestroy.activeSelf);
		Hit(health, "EnemyBullet");
		Host.Run(0.02f);
		Assert.True(car.isKinematic && health.cardestroy.activeSelf && TankShooting.whengameover);
		Assert.True(health.cameras[0].GetComponent<Grayscale>().enabled);
		Assert.False(health.Rcccanvas.activeSelf || health.minimap.activeSelf);
		Host.Run(3.9f);
		Assert.False(health.Failpanel.activeSelf);
		Assert.Contains("interstitial asked for scene index 3", Printed(() => Host.Run(0.1f)));
		Assert.True(health.Failpanel.activeSelf);
		Assert.False(TankShooting.whengameover || car.isKinematic);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void FireLaunchesShellsUntilFireeeStopsIt()
	{
		GameObject bullets = new GameObject("BulletsPrefabs");
		TankShooting tank = Make<TankShooting>();
		// Turning the fire point 90 degrees about y aims shells along +x, so the first shell moves
		// at 15 on x; three shells spawn in 0.3 s and the sound canvas is on, then off 0.1 s
		// later.
		tank.m_FireTransform.Rotate(0, 90, 0);
		tank.canvassound.SetActive(false);
		Host.Run(0.02f);
		tank.Fire();
		Host.Run(0.3f);
		Assert.Equal(3, Children(bullets.transform));
		Rigidbody shell = bullets.transform.GetChild(0).GetComponent<Rigidbody>();
		Assert.InRange(shell.velocity.x, 14.99f, 15.01f);
		Assert.True(tank.canvassound.activeSelf);
		Host.Run(0.1f);
		Assert.False(tank.canvassound.activeSelf);
		// After Fireee one more shell appears over 0.3 s and firing stops; Fire2 then adds a
		// single shell.
		tank.Fireee();
		Host.Run(0.3f);
		Assert.Equal(4, Children(bullets.transform));
		tank.Fire2();
		Host.Run(0.1f);
		Assert.Equal(5, Children(bullets.transform));
		tank.Fireee();
		Assert.False(tank.canvassound.activeSelf);
	}

	[Fact]
	public void NothingFiresOnceTheGameIsOver()
	{
		GameObject bullets = new GameObject("BulletsPrefabs");
		TankShooting tank = Make<TankShooting>();
		Host.Run(0.02f);
		tank.Fire();
		// whengameover is set before any shell spawns, so neither Fire nor Fire2 produces one.
		TankShooting.whengameover = true;
		Host.Run(0.3f);
		tank.Fire2();
		Host.Run(0.3f);
		Assert.Equal(0, Children(bullets.transform));
		Assert.False(tank.canvassound.activeSelf);
	}

	[Fact]
	public void ShellPushesTheTanksInRangeAndDestroysACoolTarget()
	{
		ShellExplosion shell = Make<ShellExplosion>();
		// Only layer 8 is in the mask: body 0 on layer 8 at x 2 is pushed, body 1 on layer 0 is
		// not, and body 2 on layer 8 at x 8 is out of reach.
		shell.m_TankMask = 1 << 8;
		shell.m_ExplosionParticles.duration = 1;
		Rigidbody[] bodies = new Rigidbody[3];
		for (int i = 0; i < 3; i++)
		{
			GameObject body = new GameObject("Body" + i);
			body.layer = i == 1 ? 0 : 8;
			body.transform.position = new Vector3(i == 2 ? 8 : 2, 0, 0);
			body.AddComponent<BoxCollider>();
			bodies[i] = body.AddComponent<Rigidbody>();
		}
		Host.Run(0.02f);
		GameObject target = Hit(shell, "Cool");
		Assert.True(bodies[0].velocity.x > 0);
		Assert.Equal(0f, bodies[1].velocity.x);
		Assert.Equal(0f, bodies[2].velocity.x);
		Assert.True(shell.m_ShootingAudio.isPlaying);
		// One frame after the Cool hit the shell and target are gone while the particles remain
		// until their 1 s duration ends.
		Host.Run(0.02f);
		Assert.True(shell == null && target == null);
		Assert.True(shell.m_ExplosionParticles != null);
		Host.Run(1f);
		Assert.True(shell.m_ExplosionParticles == null);
	}
}
