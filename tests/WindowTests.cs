/*
 * Checks how the game handles window mode, window size and application pause, using the engine's
 * simulated screen, keys and audio. After a fresh title scene it sends key chords, resize events
 * or pause events and reads back the screen, camera, prefs and music.
 */
using UnityEngine;
using Xunit;

public class WindowTests
{
	[Fact]
	public void FullscreenPicksTheBestModeAndTheWindowIsRefittedKeptOrForcedBack()
	{
		GameScene scene = Play.ToTitle();
		Assert.True(Screen.fullScreen);
		Assert.Equal(1280, Screen.width);
		Assert.Equal(800, Screen.height);

		// LeftApple+H leaves a 1280x800 fullscreen for a 960-wide window.
		scene.Keys(KeyCode.LeftApple, KeyCode.H);
		scene.Wait(0.1f);
		Assert.False(Screen.fullScreen);
		Assert.Equal(960, Screen.width);
		Assert.Equal(0, PlayerPrefs.GetInt("Fullscreen"));

		scene.Resize(960, 800);
		scene.Wait(0.1f);
		// The orthographic size is half of the 800-pixel height, and the top black frame is scaled
		// to 80.
		Assert.Equal(400, Camera.main.orthographicSize);
		Assert.Equal(800, PlayerPrefs.GetInt("Screenmanager Resolution Height"));
		Assert.Equal(80, scene.Main.blackFrameTop.transform.localScale.y);

		// An 800x500 window is too small, so the game returns to 1280 fullscreen and shows the
		// resolution warning.
		scene.Resize(800, 500);
		scene.Wait(0.1f);
		Assert.True(Screen.fullScreen);
		Assert.Equal(1280, Screen.width);
		Assert.True(Play.Drawn("Your desktop resolution must be set to at least 1024x768 to run in windowed mode."));
		Assert.True(scene.Gui("Ok", 1));

		// LeftApple+Tab switches to windowed mode at once, without a wait.
		scene.Keys(KeyCode.LeftApple, KeyCode.Tab);
		Assert.False(Screen.fullScreen);
	}

	[Fact]
	public void MusicResumesWhereItWasAfterTheApplicationPause()
	{
		GameScene scene = Play.ToTitle();
		float at = scene.Main.bgAudioSource.time;
		Assert.True(at > 1);
		Engine.SendApplicationPause(true);
		scene.Wait(2);
		Engine.SendApplicationPause(false);
		Assert.True(scene.Main.bgAudioSource.isPlaying);
		// After the pause the music plays on from the position where it stopped.
		Assert.Equal(at, scene.Main.bgAudioSource.time);
	}
}
