using System.IO;
using Steamworks;
using UnityEngine;
using Xunit;

public class FrontEndTests : Scene
{
	[Fact]
	public void TitleMenuOptionsChosenWithJumpLoadsOptionsScreen()
	{
		TitleScene.Build();
		EngineHost.Press("Submit");
		EngineHost.Frame();
		for (int i = 0; i < 3; i++)
		{
			EngineHost.PressKey(KeyCode.DownArrow);
			EngineHost.Frame();
		}
		EngineHost.Press("Jump");
		EngineHost.Run(1.5f);
		Assert.Equal("Options_Screen", Loaded);
	}
}
