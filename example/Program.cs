// The host's part of one run, as the engine would do it: it makes the objects, presses the
// buttons, sends the physics messages and runs the frames; the scripts do the rest.
using System;
using UnityEngine;
using UnityStandardAssets.Characters.ThirdPerson;

static class Program
{
	/// <summary>
	/// Set by MakeScene when the level scene loads and read by Main afterwards; they are null until
	/// then.
	/// </summary>
	static Genral level;
	static BasicAI2 soldier;
	static EnmyLife robot;

	static void Main()
	{
		// Must be set before any load: Host calls it at the end of the frame in which a level load
		// was asked for.
		Host.LoadScene = MakeScene;
		Mainh menu = Host.Fill(new GameObject("Menu").AddComponent<Mainh>());
		// Host runs a new script's Awake, OnEnable and Start only in a frame, so the menu needs
		// these frames before its buttons are pressed.
		Host.Run(0.1f);

		menu.Playy();
		Console.WriteLine("Play pressed: level select shown " + menu.SelectLevel.activeSelf);
		menu.Mode1();
		Console.WriteLine("Mode 1 pressed: its levels shown " + menu.firstmode.activeSelf);
		menu.Mode1level2();
		Console.WriteLine("Mode 1 level 2 pressed: loading panel shown " + menu.Loadingpanel.activeSelf);
		// A load asked for during these frames takes place at a frame's end through MakeScene; the
		// extra 0.1 s gives the new objects their first frames.
		Host.Run(2f);
		Host.Run(0.1f);

		Console.WriteLine("Instruction panel shown " + level.Instructionpanel.activeSelf + ", time scale " + Time.timeScale);
		level.ContinueOffcontinue();
		Host.Run(0.1f);
		Console.WriteLine("Continue pressed: lion tip shown " + level.LionControlInstruction.activeSelf + ", time scale " + Time.timeScale);
		level.Continueinstruciton();
		Host.Run(0.1f);
		Console.WriteLine("Tip closed: time scale " + Time.timeScale);

		for (int i = 0; i < 4; i++)
			Fire(soldier);
		Fire(robot);
		// Each pass runs one second; a destroyed object converts to false, so the loop ends once
		// Host has destroyed both.
		for (int second = 0; soldier || robot; second++)
		{
			string health = robot ? robot.Enmyhelth.text : "gone";
			Console.WriteLine(second + " s after the shots: remaining enemy text " + level.RemainingEnemy.text + ", robot health " + health);
			Host.Run(1f);
		}
		Console.WriteLine("Both enemies gone: remaining enemy text " + level.RemainingEnemy.text);
		Host.Run(3f);
		// The stub PlayerPrefs gives 0 for a key that was never saved.
		Console.WriteLine("Complete panel shown " + level.completepanel.activeSelf + ", time scale " + Time.timeScale
		                  + ", selectedlevel1 saved as " + PlayerPrefs.GetInt("selectedlevel1"));
	}

	// Scene 2: the level controller, one soldier and one enemy robot out of range of the player.
	static void MakeScene(int index)
	{
		level = Host.Fill(new GameObject("Level").AddComponent<Genral>());
		// Fill gave RoboticVehicles four blank objects, and each of them gets these components.
		foreach (GameObject vehicle in level.RoboticVehicles)
		{
			vehicle.AddComponent<Rotation>();
			vehicle.AddComponent<Rigidbody>();
			vehicle.AddComponent<CharacterController>();
		}
		level.LionAnimation.AddComponent<Animation>();
		level.CharacterAnimation.AddComponent<Animation>();

		GameObject body = new GameObject("Soldier");
		body.AddComponent<Animation>();
		soldier = Host.Fill(body.AddComponent<BasicAI2>());
		soldier.Enemyhealth = 0.25f;

		body = new GameObject("EnemyRobot");
		// Fill's blank objects all sit at the origin, so this body is 100 from each of them.
		body.transform.position = new Vector3(0, 0, 100);
		robot = body.AddComponent<EnmyLife>();
		robot.Enemy = body.AddComponent<Animator>();
		robot.Enmyhelth = body.AddComponent<TextMesh>();
		robot.EnemyRobot = body;
		robot.healthh = 40;
		Host.Fill(body.AddComponent<NewShoot>());
	}

	static void Fire(Component target)
	{
		GameObject shot = new GameObject("Shot");
		shot.tag = "Fire";
		// Stands in for a physics trigger: each script on the target gets OnTriggerEnter with the
		// collider, whose tag reads the shot's Fire tag.
		target.gameObject.SendMessage("OnTriggerEnter", shot.AddComponent<BoxCollider>());
	}
}
