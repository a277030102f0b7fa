/*
 * Checks three chase-level scripts by sending them tagged hits and running frames: the chase car
 * reaching the fight spot, the car's life bar draining, and the car escaping. Each test builds one
 * script with Make and lets one 0.02 s frame pass so the script starts. It then asserts on the
 * panels, controllers and time scale that the hits switch.
 */
using UnityEngine;
using Xunit;

public class ChaseTests : Scene
{
	[Fact]
	public void ChaseCarArrivingStartsTheFight()
	{
		ChaseTOFight fight = Make<ChaseTOFight>();
		BoxCollider garage = fight.garage.AddComponent<BoxCollider>();
		garage.enabled = false;
		fight.EnemyRobot.SetActive(false);
		fight.InstructionPanel.SetActive(false);
		Host.Run(0.02f);
		Hit(fight, "Player");
		Host.Run(0.02f);
		Assert.False(garage.enabled || fight.EnemyRobot.activeSelf || fight.InstructionPanel.activeSelf);
		Assert.True(fight.enemycar != null);

		Hit(fight, "ChaseCar");
		Host.Run(0.02f);
		Assert.True(garage.enabled && fight.EnemyRobot.activeSelf && fight.InstructionPanel.activeSelf);
		Assert.True(fight.enemycar == null);
		// At time scale 0, Host skips FixedUpdate and scaled waits stand still until OkBtn sets
		// the scale back to 1.
		Assert.Equal(0f, Time.timeScale);
		Assert.Contains("Transform into robot form", fight.InstructiuonText.text);
		fight.OkBtn();
		Assert.False(fight.InstructionPanel.activeSelf);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void ChaseCarLosesItsLifeToFireAndPunches()
	{
		ChaseCarLife life = Make<ChaseCarLife>();
		life.Completedpanel.SetActive(false);
		Host.Run(0.02f);
		Hit(life, "Fire");
		// The expected values are 0.95 after one Fire and 0.93 after an enemypunch. Nineteen more
		// Fires at 0.05 each remove 0.95, more than the 0.93 left, so the bar empties.
		Assert.Equal(0.95f, life.CarLife.fillAmount, 4);
		Hit(life, "enemypunch");
		Assert.Equal(0.93f, life.CarLife.fillAmount, 4);
		Hit(life, "Player");
		Host.Run(0.02f);
		Assert.Equal(0.93f, life.CarLife.fillAmount, 4);
		Assert.False(life.Completedpanel.activeSelf);
		for (int i = 0; i < 19; i++)
			Hit(life, "Fire");
		Host.Run(0.02f);
		Assert.True(life.Completedpanel.activeSelf);
		Assert.False(life.RccConstroller.activeSelf || life.RobotController.activeSelf);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void ChaseCarEscapingFailsTheLevel()
	{
		Gameover gameover = Make<Gameover>();
		gameover.Fail.SetActive(false);
		Host.Run(0.02f);
		Assert.Equal("", Printed(() => Hit(gameover, "Player")));
		Assert.False(gameover.Fail.activeSelf);
		Assert.Contains("interstitial asked for scene index 3", Printed(() => Hit(gameover, "ChaseCar")));
		Assert.True(gameover.Fail.activeSelf);
		Assert.False(gameover.Minimap.activeSelf || gameover.RccConstroller.activeSelf || gameover.RobotController.activeSelf);
		Assert.Equal(0f, Time.timeScale);
	}
}
