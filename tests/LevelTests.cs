/*
 * Exercises the level controller Genral across scenes: tip panels that hold Time.timeScale at 0
 * until dismissed, the pause and menu buttons, completion once the soldier and robot kill counters
 * reach a scene's pair, transformation between lion, robot and car forms, camera cycling and timed
 * moves. Each test builds its level through Level, which loads a scene, makes the controller,
 * gives the form bodies the components the tests later read, and hides the tip and result panels
 * before a second frame runs. Tests share static state with the code under test (BasicAI2.counter,
 * EnmyLife.Counter, MainmenuScript.LionVsTigerINT, the joystick flags and PlayerPrefs keys) and
 * assert on it directly.
 */
using System;
using UnityEngine;
using UnityStandardAssets.Characters.ThirdPerson;
using Xunit;

public class LevelTests : Scene
{
	// Loads the scene, then makes its level controller with the bodies of the three forms.
	static Genral Level(int scene)
	{
		Application.LoadLevel(scene);
		Host.Run(0.02f);
		Genral level = Make<Genral>();
		// Every form body gets Rotation, Rigidbody and CharacterController, because the
		// transformation test reads Rotation.enabled and Rigidbody.isKinematic on these bodies.
		foreach (GameObject body in level.RoboticVehicles)
		{
			body.AddComponent<Rotation>();
			body.AddComponent<Rigidbody>();
			body.AddComponent<CharacterController>();
		}
		// Both animated bodies need an Animation so the move tests can ask which clip IsPlaying.
		level.LionAnimation.AddComponent<Animation>();
		level.CharacterAnimation.AddComponent<Animation>();
		// Tips, result panels and the power cube start hidden so a test can tell when the
		// controller turns one of them on.
		foreach (GameObject hidden in new[] { level.LionControlInstruction, level.RobotControlInstruction, level.CArControlinstruction, level.completepanel, level.ratepanel, level.PowerCube })
			hidden.SetActive(false);
		// The first test's asserts right after Level show the controller's start-up state (lion
		// form, instruction panel, time scale 0) is already in place once this frame has run.
		Host.Run(0.02f);
		return level;
	}

	[Fact]
	public void LevelStartsInLionFormFrozenUntilTheTipIsRead()
	{
		// Starting at 1 shows the level forces the lion form: LionVsTigerINT reads 0 right after
		// loading.
		MainmenuScript.LionVsTigerINT = 1;
		Genral level = Level(2);
		Assert.Equal(0, MainmenuScript.LionVsTigerINT);
		Assert.True(level.LionControler.activeSelf);
		Assert.False(level.CharacterControler.activeSelf || level.CarControler.activeSelf);
		Assert.True(level.Instructionpanel.activeSelf);
		Assert.Equal(0f, Time.timeScale);

		// With no LionControllerTip stored yet, ContinueOffcontinue swaps the instruction panel
		// for the lion tip and keeps time frozen; Continueinstruciton then stores the tip flag as
		// 1 and restores time scale 1.
		level.ContinueOffcontinue();
		Assert.True(level.LionControlInstruction.activeSelf);
		Assert.False(level.Instructionpanel.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		level.Continueinstruciton();
		Assert.Equal(1, PlayerPrefs.GetInt("LionControllerTip"));
		Assert.False(level.LionControlInstruction.activeSelf);
		Assert.True(level.Minimap[0].activeSelf);
		Assert.Equal(1f, Time.timeScale);

		// Reloading scene 2 with LionControllerTip already stored makes ContinueOffcontinue skip
		// the tip and resume time at once.
		level = Level(2);
		level.ContinueOffcontinue();
		Assert.False(level.Instructionpanel.activeSelf || level.LionControlInstruction.activeSelf);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void LevelButtons()
	{
		Genral level = Level(5);
		level.Continueinstruciton();
		// Pausee prints an interstitial request for scene index 2 and pauses audio and time while
		// hiding the lion canvas and minimap; Resum brings back only the lion form's canvas.
		Assert.Contains("interstitial asked for scene index 2", Printed(level.Pausee));
		Assert.True(level.pausepanel.activeSelf && AudioListener.pause);
		Assert.False(level.LionCanvas.activeSelf || level.Minimap[0].activeSelf);
		Assert.Equal(0f, Time.timeScale);
		level.Resum();
		Assert.False(level.pausepanel.activeSelf || AudioListener.pause);
		Assert.True(level.LionCanvas.activeSelf && level.Minimap[0].activeSelf);
		Assert.False(level.RobotCanvas.activeSelf || level.CarCanvas.activeSelf);
		Assert.Equal(1f, Time.timeScale);

		level.ToggleSound();
		Assert.True(level.Toggle.activeSelf);
		// The minimap is switched off by hand so the assert proves Minnimapoff turns it back on.
		level.Minimap[0].SetActive(false);
		level.Minnimapoff();
		Assert.True(level.Minimap[0].activeSelf);
		// RAte prints a store link and hides the rate panel; Later hides it as well, which is why
		// the panel is shown again first.
		Assert.Contains("details?id=", Printed(level.RAte));
		Assert.False(level.ratepanel.activeSelf);
		level.ratepanel.SetActive(true);
		level.Later();
		Assert.False(level.ratepanel.activeSelf);

		// Restart reloads the same scene, after which the old controller compares equal to null;
		// Next from scene 5 loads 6, and Mainmenu asks for interstitial index 0 and loads scene 1.
		level.Restart();
		Host.Run(0.02f);
		Assert.True(level == null);
		Assert.Equal(5, Application.loadedLevel);
		Level(5).Next();
		Host.Run(0.02f);
		Assert.Equal(6, Application.loadedLevel);
		Assert.Contains("interstitial asked for scene index 0", Printed(Level(6).Mainmenu));
		Host.Run(0.02f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void KillingTheLevelsEnemiesCompletesIt()
	{
		Genral level = Level(2);
		level.Continueinstruciton();
		// One soldier with 1 health and one enemy robot placed far off at z 100 are each hit once
		// with "Fire".
		GameObject body = new GameObject("Soldier");
		body.AddComponent<Animation>();
		BasicAI2 soldier = Make<BasicAI2>(body);
		soldier.Enemyhealth = 1;
		body = new GameObject("EnemyRobot");
		body.transform.position = new Vector3(0, 0, 100);
		Make<NewShoot>(body);
		EnmyLife robot = Make<EnmyLife>(body);
		robot.EnemyRobot = body;
		Host.Run(0.02f);
		Hit(soldier, "Fire");
		Hit(robot, "Fire");
		// After 5.1 s both kill counters read 1 but the complete panel is still hidden; it appears
		// within the next 3 s, with interstitial index 3, paused audio, time scale 0 and
		// selectedlevel1 stored as 1.
		Host.Run(5.1f);
		Assert.Equal("1", level.RemainingEnemy.text);
		Assert.Equal(1, BasicAI2.counter);
		Assert.Equal(1, EnmyLife.Counter);
		Assert.False(level.completepanel.activeSelf);
		string printed = Printed(() => Host.Run(3f));
		Assert.Contains("interstitial asked for scene index 3", printed);
		Assert.True(level.completepanel.activeSelf && AudioListener.pause);
		Assert.False(level.LionCanvas.activeSelf || level.ratepanel.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(1, PlayerPrefs.GetInt("selectedlevel1"));
	}

	[Fact]
	public void EachSceneCompletesOnItsOwnPairOfKills()
	{
		// Each row is scene, soldier kills, robot kills and whether that pair completes the scene:
		// scene 5 stays open at 3 and 1 but completes at 3 and 2, scene 4 completes at 2 and 2,
		// scene 11 at 5 and 5.
		foreach (int[] row in new[] { new[] { 5, 3, 1, 0 }, new[] { 5, 3, 2, 1 }, new[] { 4, 2, 2, 1 }, new[] { 11, 5, 5, 1 } })
		{
			Genral level = Level(row[0]);
			level.Continueinstruciton();
			BasicAI2.counter = row[1];
			EnmyLife.Counter = row[2];
			Host.Run(3.1f);
			Assert.Equal(row[3] == 1, level.completepanel.activeSelf);
			// Only scene 4 also shows the rate panel on completion.
			Assert.Equal(row[0] == 4, level.ratepanel.activeSelf);
		}
		// Completing scene 5 leaves selectedlevel4 at 4 and scene 4 leaves selectedlevel3 at 3,
		// while scene 11 leaves selectedlevel10 at 0.
		Assert.Equal(4, PlayerPrefs.GetInt("selectedlevel4"));
		Assert.Equal(3, PlayerPrefs.GetInt("selectedlevel3"));
		Assert.Equal(0, PlayerPrefs.GetInt("selectedlevel10"));
	}

	[Fact]
	public void TransformingMovesTheNewFormToTheCurrentOne()
	{
		Genral level = Level(2);
		level.Continueinstruciton();
		// With the lion body at (1, 2, 3), the robot body moves to z 3 and the transformation
		// effect sits near y 2.3 and z 1.7, that is 0.3 up and 1.3 back from the lion.
		level.RoboticVehicles[0].transform.position = new Vector3(1, 2, 3);
		level.TransformToCharacter();
		Assert.Equal(3f, level.RoboticVehicles[1].transform.position.z);
		Assert.True(level.RoboticVehicles[0].GetComponent<Rotation>().enabled);
		Assert.InRange(level.Transformation.transform.position.z, 1.69f, 1.71f);
		Assert.InRange(level.Transformation.transform.position.y, 2.29f, 2.31f);
		Assert.True(level.Transformation.activeSelf && level.RoboticVehicles[2].GetComponent<Rigidbody>().isKinematic);
		Assert.False(level.LionCanvas.activeSelf || level.RobotCanvas.activeSelf || level.Minimap[0].activeSelf);
		// During the change time runs at 0.2, the car body's Rigidbody is kinematic and every form
		// canvas and minimap 0 are hidden.
		Assert.Equal(0.2f, Time.timeScale);
		// The robot form takes over between 3.9 and 4.5 s after TransformToCharacter:
		// LionVsTigerINT is still 0 at the first check and 1 at the second, with the robot tip
		// freezing time until ContinueinstrucitonRobot stores RobotControllerTip.
		Host.Run(3.9f);
		Assert.Equal(0, MainmenuScript.LionVsTigerINT);
		Host.Run(0.6f);
		Assert.Equal(1, MainmenuScript.LionVsTigerINT);
		Assert.True(level.RobotCanvas.activeSelf && level.RobotJoystick.activeSelf && level.Minimap[1].activeSelf);
		Assert.False(level.Transformation.activeSelf || level.RoboticVehicles[2].GetComponent<Rigidbody>().isKinematic);
		Assert.False(level.RoboticVehicles[0].GetComponent<Rotation>().enabled);
		Assert.True(level.RobotControlInstruction.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		level.ContinueinstrucitonRobot();
		Assert.Equal(1, PlayerPrefs.GetInt("RobotControllerTip"));
		Assert.False(level.RobotControlInstruction.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		// The character controller replaces the lion controller one frame after the robot tip is
		// dismissed.
		Host.Run(0.02f);
		Assert.True(level.CharacterControler.activeSelf);
		Assert.False(level.LionControler.activeSelf);

		level.TransformToCar();
		// TransformToCar lifts the car body to y 2.3 at once; the car controller, canvas, minimap
		// 2 and car tip follow within 4.6 s.
		Assert.Equal(2.3f, level.RoboticVehicles[2].transform.position.y);
		Host.Run(4.6f);
		Assert.True(level.CarControler.activeSelf && level.CarCanvas.activeSelf && level.Minimap[2].activeSelf);
		Assert.False(level.CharacterControler.activeSelf);
		Assert.True(level.CArControlinstruction.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		level.ContinueinstrucitonCar();
		Assert.Equal(1, PlayerPrefs.GetInt("CarControllerTip"));
		Assert.Equal(1f, Time.timeScale);
		level.TransformToLion();
		Host.Run(4.6f);
		Assert.True(level.LionControler.activeSelf && level.LionCanvas.activeSelf && level.Minimap[0].activeSelf);
		Assert.False(level.CarControler.activeSelf);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void CameraButtonsStepThroughFourCameras()
	{
		Genral level = Level(2);
		foreach (GameObject[] cameras in new[] { level.Carcameras, level.RobotCamera, level.E36Camr })
		{
			Action press = cameras == level.Carcameras ? level.SwichCam : cameras == level.RobotCamera ? (Action)level.SwichCam2 : level.SwichCam3;
			// Each press hides minimap 0 and steps through four cameras with wrap-around: after
			// one press camera 1 is on and 0 off, after three camera 2 is off again, after four
			// camera 0 is back and camera 3 off.
			level.Minimap[0].SetActive(true);
			press();
			Assert.False(level.Minimap[0].activeSelf);
			Assert.True(cameras[1].activeSelf);
			Assert.False(cameras[0].activeSelf);
			press();
			press();
			Assert.False(cameras[2].activeSelf);
			press();
			Assert.True(cameras[0].activeSelf);
			Assert.False(cameras[3].activeSelf);
		}
	}

	[Fact]
	public void MovesPlayTheirClipAndHoldTheJoysticksUntilTheyEnd()
	{
		Genral level = Level(2);
		level.Continueinstruciton();
		Move(level.LionRoar, level.LionAnimation, "Attack01", 2.4f);
		Move(level.LionRoar2, level.LionAnimation, "Attack02", 1.5f);
		Move(level.RobotStunt, level.CharacterAnimation, "stunt", 1f);
	}

	/// <summary>
	/// Presses a move button, checks its clip still plays with both joysticks held (joyR true) 0.04
	/// s before the given length, then that idle plays and both are released just after; for
	/// example Attack01 is checked at 2.36 s and 2.4 s.
	/// </summary>
	static void Move(Action press, GameObject body, string clip, float seconds)
	{
		Animation clips = body.GetComponent<Animation>();
		press();
		Host.Run(seconds - 0.04f);
		Assert.True(clips.IsPlaying(clip) && joystick.joyR && joystickmouse.joyR);
		Host.Run(0.04f);
		Assert.True(clips.IsPlaying("idle"));
		Assert.False(joystick.joyR || joystickmouse.joyR);
	}

	[Fact]
	public void KickAndJumpIgnoreASecondPressUntilTheyEnd()
	{
		Genral level = Level(2);
		level.Continueinstruciton();
		Animation clips = level.CharacterAnimation.GetComponent<Animation>();
		// The kick plays at once but the power cube shows only after about a second; the second
		// RobotKick during the kick is ignored, so by 2.02 s idle plays and the cube stays hidden
		// half a second later.
		level.RobotKick();
		Host.Run(0.02f);
		Assert.True(clips.IsPlaying("kick") && joystick.joyR);
		Assert.False(level.PowerCube.activeSelf);
		Host.Run(1f);
		Assert.True(level.PowerCube.activeSelf);
		level.RobotKick();
		Host.Run(1f);
		Assert.False(level.PowerCube.activeSelf || joystickmouse.joyR);
		Assert.True(clips.IsPlaying("idle"));
		Host.Run(0.5f);
		Assert.False(level.PowerCube.activeSelf);

		// The jump reaches height 15 after 1.5 s while jumpdown plays; a press at that point is
		// ignored, idle returns by 2 s, and a press after that starts jumpup again.
		level.RobotJump();
		Host.Run(1.5f);
		Assert.InRange(level.RoboticVehicles[1].transform.position.y, 14.9f, 15.1f);
		Assert.True(clips.IsPlaying("jumpdown") && joystick.joyR);
		level.RobotJump();
		Host.Run(0.1f);
		Assert.True(clips.IsPlaying("jumpdown"));
		Host.Run(0.4f);
		Assert.True(clips.IsPlaying("idle"));
		Assert.False(joystick.joyR || joystickmouse.joyR);
		Host.Run(0.5f);
		level.RobotJump();
		Assert.True(clips.IsPlaying("jumpup"));
	}

	[Fact]
	public void InstructionsNameTheGoalOfTheScene()
	{
		foreach (int scene in new[] { 2, 11, 5 })
		{
			Application.LoadLevel(scene);
			Host.Run(0.02f);
			Level1Instructions instructions = Make<Level1Instructions>();
			// Setting the text to editor first shows whether Level1Instructions overwrote it:
			// scenes 2 and 11 get their own goal line while scene 5 keeps it.
			instructions.InstructiuonText.text = "editor";
			Host.Run(0.02f);
			Assert.Equal(scene == 2 ? " Eliminate the Enemy Robots " : scene == 11 ? " Shoot down the Enemy Robots " : "editor", instructions.InstructiuonText.text);
			Assert.True(instructions.InstructionPanel.activeSelf);
			Assert.False(instructions.minimap.activeSelf || instructions.Robotcanvas.activeSelf);
			Assert.Equal(0f, Time.timeScale);
			instructions.OkBtn();
			Assert.False(instructions.InstructionPanel.activeSelf);
			Assert.True(instructions.minimap.activeSelf && instructions.Robotcanvas.activeSelf);
			Assert.Equal(1f, Time.timeScale);
		}
	}
}
