/*
 * Covers the menu side: the trailer cutscene timeline and its skip, the movie's delayed objects,
 * the Mainh mode menu, the MainMenu carousel whose second entry is bought with 500 of the stored
 * score, and the animal menu that picks the lion. Scene loads are checked through
 * Application.loadedLevel after a frame or through LoadsAfter with a delay and scene index, and ad
 * and link calls through the text Printed returns.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	[Fact]
	public void TrailerRunsItsCutsceneThenLoadsScene1()
	{
		Trailer trailer = Make<Trailer>();
		// Every trailer robot gets audio, an animation, a disabled Lohh and a child Body with its
		// own Animation; the first enemy is prepared the same way and the shooters start inactive
		// with NewShoot1 disabled.
		foreach (GameObject robot in trailer.Robots)
		{
			robot.AddComponent<AudioSource>();
			robot.AddComponent<Animation>();
			Make<Lohh>(robot).enabled = false;
			new GameObject("Body").AddComponent<Animation>().transform.parent = robot.transform;
		}
		trailer.Enemy[0].AddComponent<Animation>();
		Make<Lohh>(trailer.Enemy[0]).enabled = false;
		trailer.thirdcam.AddComponent<Animator>();
		foreach (GameObject shooter in new[] { trailer.RobotShooting, trailer.DogShooting, trailer.DogShooting2 })
		{
			shooter.SetActive(false);
			shooter.AddComponent<NewShoot1>().enabled = false;
		}
		// At time scale 0.3 the main camera gives way to the robot camera between 4.9 and 5.1 s of
		// run time, robot 1 reaches z 80 by 9.6 s, the third camera and shooters appear by 10.7 s,
		// enemies 1 and 2 are destroyed and time scale is 0.5 by 22.1 s, and scene 1 loads with
		// time scale 1 by 25.7 s.
		Time.timeScale = 0.3f;
		Host.Run(4.9f);
		Assert.True(trailer.Maincam.activeSelf);
		Host.Run(0.2f);
		Assert.False(trailer.Maincam.activeSelf);
		Assert.True(trailer.Rbotocam.activeSelf);
		Host.Run(4.5f);
		Assert.InRange(trailer.Robots[1].transform.position.z, 79.9f, 80.1f);
		Host.Run(1.1f);
		Assert.True(trailer.thirdcam.activeSelf && trailer.RobotShooting.activeSelf && trailer.DogShooting2.activeSelf);
		Host.Run(11.4f);
		Assert.True(trailer.Enemy[1] == null && trailer.Enemy[2] == null);
		Assert.Equal(0.5f, Time.timeScale);
		Host.Run(3.6f);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void SkipLoadsScene1AtOnce()
	{
		Trailer trailer = Make<Trailer>();
		Host.Run(0.1f);
		// The non-default time scale shows Skip resets it to 1 as well as loading scene 1.
		Time.timeScale = 0.5f;
		trailer.Skip();
		Host.Run(0.02f);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void MovieShowsItsObjectsAfterSixSeconds()
	{
		GameObject screen = new GameObject("Screen");
		AudioListener listener = screen.AddComponent<AudioListener>();
		Camera camera = screen.AddComponent<Camera>();
		Movie movie = Make<Movie>(screen);
		// The objects appear between 5.9 and 6.1 s, and the screen's own listener and camera end
		// up disabled.
		Host.Run(5.9f);
		Assert.False(movie.Arreay[0].activeSelf);
		Host.Run(0.2f);
		Assert.True(movie.Arreay[0].activeSelf && movie.Arreay[3].activeSelf);
		Assert.False(listener.enabled || camera.enabled);
	}

	[Fact]
	public void Mode3level2LoadsScene8TwoSecondsAfterThePress()
	{
		Mainh menu = Make<Mainh>();
		Host.Run(0.1f);
		menu.Playy();
		menu.Mode3();
		Assert.True(menu.thirdmode.activeSelf);
		// Mode3level2 prints interstitial index 1, swaps the mode panel for the loading panel and
		// loads scene 8 two seconds later.
		Assert.Contains("interstitial asked for scene index 1", Printed(menu.Mode3level2));
		Assert.True(menu.Loadingpanel.activeSelf);
		Assert.False(menu.thirdmode.activeSelf);
		LoadsAfter(2f, 8);
	}

	[Fact]
	public void ModeMenuPanelsBackAndExit()
	{
		Mainh menu = Make<Mainh>();
		Host.Run(0.1f);
		menu.Playy();
		Assert.True(menu.SelectLevel.activeSelf);
		Assert.False(menu.Startpanel.activeSelf);
		menu.Mode2();
		Assert.True(menu.secondmode.activeSelf);
		Assert.False(menu.SelectLevel.activeSelf);
		menu.Backbuton();
		Assert.False(menu.secondmode.activeSelf);
		Assert.True(menu.SelectLevel.activeSelf);
		menu.BackTostartPanel();
		Assert.True(menu.Startpanel.activeSelf);
		Assert.False(menu.SelectLevel.activeSelf);

		// The exit panel is hidden by hand and stays hidden while no key is pressed; Escape then
		// opens it.
		menu.ExitPanel.SetActive(false);
		Host.Run(0.1f);
		Assert.False(menu.ExitPanel.activeSelf);
		Host.Press(KeyCode.Escape);
		Host.Run(0.02f);
		Assert.True(menu.ExitPanel.activeSelf);
		menu.NoExit();
		Assert.False(menu.ExitPanel.activeSelf);
		Assert.Contains("quit", Printed(menu.YesExit));
		Assert.Contains("details?id=", Printed(menu.RAte));
		Assert.Contains("developer?id=", Printed(menu.More));
	}

	[Fact]
	public void CarouselUnlocksEntry2AndLoadsItsLevel()
	{
		// A score of 730.9 shows as 730, so the text drops the fraction; unlocking entry 2 costs
		// 500, leaving 230, and stores car2 as 2.
		PlayerPrefs.SetFloat("score", 730.9f);
		MainMenu menu = Make<MainMenu>();
		Host.Run(0.1f);
		Assert.Equal("730", menu.scoretxt.text);
		menu.Next();
		Host.Run(0.02f);
		Assert.True(menu.unlockbtn.activeSelf);
		Assert.False(menu.Playbtn.activeSelf);
		menu.Unlock();
		Host.Run(0.02f);
		Assert.Equal("230", menu.scoretxt.text);
		Assert.Equal(2, PlayerPrefs.GetInt("car2"));
		Assert.True(menu.Playbtn.activeSelf);
		Assert.False(menu.unlockbtn.activeSelf);
		// The counter wraps both ways: Next from 2 gives 1 and previous from 1 gives 2.
		menu.Next();
		Host.Run(0.02f);
		Assert.Equal(1, MainMenu.counter);
		menu.previous();
		Host.Run(0.02f);
		Assert.Equal(2, MainMenu.counter);

		Assert.Contains("interstitial asked for scene index 1", Printed(menu.Level3));
		Assert.True(menu.Loadingpanel.activeSelf);
		LoadsAfter(2f, 3);
		Application.LoadLevel(0);
		Host.Run(0.02f);
		menu = Make<MainMenu>();
		Host.Run(0.02f);
		menu.Level2();
		LoadsAfter(2f, 2);
	}

	[Fact]
	public void Entry2StaysLockedUnder500OrAtEntry1()
	{
		PlayerPrefs.SetFloat("score", 499.9f);
		MainMenu menu = Make<MainMenu>();
		Host.Run(0.1f);
		Assert.Equal("499", menu.scoretxt.text);
		menu.Next();
		Host.Run(0.02f);
		menu.Unlock();
		Host.Run(0.02f);
		Assert.True(menu.unlockbtn.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("car2"));

		// Raising the score to 600 does not help because Next has moved the carousel back to entry
		// 1, where Unlock changes neither car2 nor the score.
		PlayerPrefs.SetFloat("score", 600);
		menu.Next();
		Host.Run(0.02f);
		menu.Unlock();
		Assert.Equal(0, PlayerPrefs.GetInt("car2"));
		Assert.Equal(600, PlayerPrefs.GetFloat("score"));
	}

	[Fact]
	public void AnimalMenuChoosesTheLionAndLoadsItsLevelThreeSecondsLater()
	{
		// Starting from 2 shows that choosing the lion sets LionVsTigerINT to 0.
		MainmenuScript.LionVsTigerINT = 2;
		MainmenuScript menu = Make<MainmenuScript>();
		Host.Run(0.1f);
		menu.Playy();
		Assert.True(menu.SelectAnimal.activeSelf);
		Assert.False(menu.Startpanel.activeSelf);
		menu.Lion();
		Assert.Equal(0, MainmenuScript.LionVsTigerINT);
		Assert.True(menu.SelectLevel.activeSelf);
		Assert.False(menu.SelectAnimal.activeSelf);
		menu.BackTpSelectanimal();
		Assert.True(menu.SelectAnimal.activeSelf);
		Assert.False(menu.SelectLevel.activeSelf);
		menu.BackTostartPanel();
		Assert.True(menu.Startpanel.activeSelf);
		Assert.Contains("details?id=", Printed(menu.RAte));
		Assert.Contains("developer?id=", Printed(menu.More));

		// StartGame takes the scene index; scene 4 loads 3 s after the loading panel shows.
		menu.StartGame(4);
		Assert.True(menu.Loadingpanel.activeSelf);
		LoadsAfter(3f, 4);
	}
}
