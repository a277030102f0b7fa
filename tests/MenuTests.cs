using UnityEngine;
using Xunit;

public class MenuTests
{
	public MenuTests()
	{
		Host.Reset();
	}

	[Fact]
	public void Mode3level2LoadsScene8TwoSecondsAfterThePress()
	{
		Mainh menu = Host.Fill(new GameObject("Menu").AddComponent<Mainh>());
		Host.Run(0.1f);
		menu.Mode3level2();
		Assert.True(menu.Loadingpanel.activeSelf);
		Host.Run(1.9f);
		Assert.Equal(0, Application.loadedLevel);
		Host.Run(0.1f);
		Assert.Equal(8, Application.loadedLevel);
	}
}
