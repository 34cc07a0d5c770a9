/*
 * Runs the game from launch to the title with waits of 2, 8 and 12 seconds and checks the level
 * and mouse state at each stop: -6 while branding shows, -4 on the tutorial screen, then 0 on the
 * menu. At the menu its music must play, its two buttons must exist, full screen must be set and
 * no exception may be counted.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class LaunchTests
{
	[Fact]
	public void TheStartReachesTheTitleThroughSplashAndStory()
	{
		GameScene scene = Play.Scene();
		string branding = Path.Combine(Path.GetDirectoryName(Application.dataPath), "Windows Binary", "branding");
		Directory.CreateDirectory(branding);
		// Holds only a PNG signature and header, enough for the stub's LoadImage to read a size;
		// no pixels follow.
		File.WriteAllBytes(Path.Combine(branding, "splash1.png"), new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13,
			(byte)'I', (byte)'H', (byte)'D', (byte)'R', 0, 0, 3, 0xC0, 0, 0, 2, 0x80, 8, 6, 0, 0, 0 });
		scene.Wait(2);
		Assert.True(scene.Main.bShowBranding);
		Assert.Single(Engine.LastGui, c => c.Kind == "Label");
		Assert.Equal(-6, scene.Main.level);
		scene.Wait(8);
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
