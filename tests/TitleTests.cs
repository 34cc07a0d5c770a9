/*
 * Walks the title screen's buttons and GUI windows as a player would. It checks what each one
 * draws, which level and mouse state it leads to, and what it writes to PlayerPrefs. Scenes start
 * from Play.ToTitle with test-chosen prefs. Gui clicks a drawn button by its label, and
 * Engine.LastGui and Engine.Log record what was drawn or logged.
 */
using UnityEngine;
using Xunit;

public class TitleTests
{
	[Fact]
	public void NewGameOverASaveGoesThroughThePlayMenuAndTheOverwriteQuestion()
	{
		// Because GamePlayed is set, newgame opens a play menu instead of starting at once.
		GameScene scene = Play.ToTitle(Play.Pref("GamePlayed", 1), Play.Pref("Highest Level", 9));
		scene.Tap("newgame", 0.1f);
		Assert.True(scene.Gui("Start New Game", 1));
		scene.Wait(0.1f);
		Assert.True(Play.Drawn("Overwrite your previous game?"));
		// Answering No leaves the save and the title, level 0, as they were.
		Assert.True(scene.Gui("No", 1));
		scene.Wait(0.1f);
		Assert.False(Play.Drawn("Overwrite your previous game?"));
		Assert.Equal(0, scene.Main.level);

		scene.Tap("newgame", 0.1f);
		scene.Gui("Start New Game", 1);
		Assert.True(scene.Gui("Yes", 1));
		// Yes goes straight to the tutorial screen at level -5 and clears the saved highest level.
		Assert.Equal(-5, scene.Main.level);
		Assert.Equal(0, PlayerPrefs.GetInt("Highest Level"));
	}

	[Fact]
	public void HowToPlayShowsTheTutorialScreenAndATapReturns()
	{
		GameScene scene = Play.ToTitle();
		scene.Tap("howtoplay", 2);
		Assert.Equal(-5, scene.Main.level);
		Assert.Equal(MouseState.tutorialScreen, scene.Main.mouseState);
		// A click anywhere on the tutorial screen returns to the title.
		scene.Click(100, 100);
		scene.Wait(2);
		Assert.Equal(0, scene.Main.level);
		Assert.Equal(MouseState.menuScreen, scene.Main.mouseState);
	}

	[Fact]
	public void TooltipsNameTheCornerButtonsAndCloseQuits()
	{
		GameScene scene = Play.ToTitle();
		scene.Tap("mainMenuAchievements", 0.1f);
		Assert.Equal("Achievements", scene.Main.sGUIToolTip);
		// The tooltip is drawn as the first GUI control, a Box carrying its text.
		Assert.Equal("Box", Engine.LastGui[0].Kind);
		Assert.Equal("Achievements", Engine.LastGui[0].Text);
		// A click away from the corner buttons clears the tooltip.
		scene.Click(5, 5);
		Assert.Equal(string.Empty, scene.Main.sGUIToolTip);
		Assert.False(Engine.QuitRequested);
		// The close button needs no wait before quit is requested.
		scene.Tap("mainMenuClose", 0);
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void NewGameWipesTheSaveThenTutorialWorldIntroAndLevelOne()
	{
		// Without GamePlayed, newgame starts at once without the play menu and wipes the earlier
		// progress.
		GameScene scene = Play.ToTitle(Play.Pref("Highest Level", 30), Play.Pref("levelScore3", 9000));
		scene.Tap("newgame", 2);
		Assert.Equal(-5, scene.Main.level);
		Assert.Equal(1, PlayerPrefs.GetInt("GamePlayed"));
		Assert.Equal(0, PlayerPrefs.GetInt("levelScore3"));
		Assert.Equal(1, scene.Main.highestLevel);
		scene.Click(100, 100);
		// The tap leaves the tutorial right away for level -10, which leads to level 1 within five
		// seconds and records -10introPlayed.
		Assert.Equal(-10, scene.Main.level);
		scene.Wait(5);
		Assert.Equal(1, scene.Main.level);
		Assert.Equal(MouseState.gameLevel, scene.Main.mouseState);
		Assert.Equal(1, PlayerPrefs.GetInt("-10introPlayed"));
		// Engine.Exceptions counts errors thrown in the game, so this run must finish without any.
		Assert.Equal(0, Engine.Exceptions);
	}

	[Fact]
	public void ContinueOpensTheWorldOfTheHighestLevel()
	{
		GameScene scene = Play.ToTitle(Play.Pref("GamePlayed", 1), Play.Pref("Highest Level", 25), Play.Pref("-20introPlayed", 1));
		scene.Tap("newgame", 0.1f);
		Assert.True(scene.Gui("Continue Previous Game", 1));
		scene.Wait(3);
		// A highest level of 25 opens map -2.
		Assert.Equal(-2, scene.Main.level);
		Assert.Equal(MouseState.levelSelect, scene.Main.mouseState);
		Assert.Equal(25, scene.Main.highestLevel);
	}

	[Fact]
	public void OptionsApplyEachToggleAtOnceAndKeepIt()
	{
		GameScene scene = Play.ToTitle();
		Assert.True(Screen.fullScreen);
		scene.Tap("mainMenuOptions", 0.1f);
		// The three Yes buttons toggle fullscreen, music and sound, in that order. Each one
		// applies its change and saves 0 before Ok is pressed.
		Assert.True(scene.Gui("Yes", 1));
		scene.Wait(0.1f);
		Assert.False(Screen.fullScreen);
		Assert.Equal(0, PlayerPrefs.GetInt("Fullscreen"));
		Assert.True(scene.Gui("Yes", 1));
		Assert.True(scene.Main.bgAudioSource.mute);
		Assert.Equal(0, PlayerPrefs.GetInt("PlayMusic"));
		Assert.True(scene.Gui("Yes", 1));
		Assert.True(scene.Main.audioSource.mute);
		Assert.Equal(0, PlayerPrefs.GetInt("PlaySound"));
		Assert.True(scene.Gui("Ok", 1));
		scene.Wait(0.1f);
		Assert.False(Play.Drawn("Options"));
	}

	[Fact]
	public void AchievementsWindowMarksTheUnlockedOnes()
	{
		GameScene scene = Play.ToTitle(Play.Pref("MT936021632", 1));
		scene.Tap("mainMenuAchievements", 0.1f);
		int gem = Engine.LastGui.FindIndex(c => c.Text == " You've Caught Your First Gem!");
		int mummy = Engine.LastGui.FindIndex(c => c.Text == " Mummy's Curse - Lose a Level And Awaken A Mummy");
		// Each achievement's mark is drawn just before its text: "X" when its pref is set, " "
		// when it is not. Nineteen marks are drawn in all.
		Assert.Equal("X", Engine.LastGui[gem - 1].Text);
		Assert.Equal(" ", Engine.LastGui[mummy - 1].Text);
		Assert.Equal(19, Engine.LastGui.FindAll(c => c.Text == "X" || c.Text == " ").Count);
		Assert.True(scene.Gui("Ok", 1));
		scene.Wait(0.1f);
		Assert.False(scene.Main.bShowAchievements);
	}

	[Fact]
	public void CrystalSignsInOnTheTitleAndShowsItsSplashOnANewGame()
	{
		GameScene scene = Play.ToTitle();
		Assert.True(Play.Logged("Crystal AuthenticateLocalPlayer"));
		// The title screen has no mainMenuCrystal button.
		Assert.Null(scene.Find("mainMenuCrystal"));
		scene.Tap("newgame", 0.1f);
		Assert.True(Play.Logged("Crystal DisplaySplashScreen"));
		// With no splash flag saved, the first new game shows the splash and sets the flag, unlike
		// the case where the flag is already 1.
		Assert.Equal(1, PlayerPrefs.GetInt("CrystalSplashScreen"));
	}
}
