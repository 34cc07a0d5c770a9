using UnityEngine;
using Xunit;

public class LaunchTests
{
	[Fact]
	public void TheStartReachesTheTitleThroughSplashAndStory()
	{
		GameScene scene = Play.Scene();
		scene.Wait(5);
		Assert.Equal(-4, scene.Main.level);
		Assert.Equal(MouseState.tutorialScreen, scene.Main.mouseState);
		scene.Wait(12);
		Assert.Equal(0, scene.Main.level);
		Assert.Equal(MouseState.menuScreen, scene.Main.mouseState);
		Assert.Equal("Egypt5", scene.Main.bgAudioSource.clip.name);
		Assert.True(scene.Main.bgAudioSource.isPlaying);
		Assert.NotNull(scene.Find("newgame"));
		Assert.NotNull(scene.Find("mainMenuOptions"));
		Assert.True(Screen.fullScreen);
		Assert.Equal(0, Engine.Exceptions);
	}
}
