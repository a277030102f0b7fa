using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	[Fact]
	public void Mode3level2LoadsScene8TwoSecondsAfterThePress()
	{
		Mainh menu = Make<Mainh>();
		Host.Run(0.1f);
		menu.Mode3level2();
		Assert.True(menu.Loadingpanel.activeSelf);
		Host.Run(1.9f);
		Assert.Equal(0, Application.loadedLevel);
		Host.Run(0.1f);
		Assert.Equal(8, Application.loadedLevel);
	}

	[Fact]
	public void StartGameLoadsItsLevelThreeSecondsLater()
	{
		MainmenuScript menu = Make<MainmenuScript>();
		Host.Run(0.1f);
		menu.StartGame(4);
		Assert.True(menu.Loadingpanel.activeSelf);
		Assert.False(menu.SelectLevel.activeSelf);
		Host.Run(2.9f);
		Assert.Equal(0, Application.loadedLevel);
		Host.Run(0.1f);
		Assert.Equal(4, Application.loadedLevel);
	}
}
