/*
 * Drives the level-select map through its buttons, starting from a title scene whose prefs record
 * a highest level of 25 and a won level 2. World1 rebuilds that start, so a test can begin again
 * from a fresh map. The tests then check level popups, direct starts, arrows and locked buttons by
 * the level and mouse state they lead to.
 */
using UnityEngine;
using Xunit;

public class MapTests
{
	/// <summary>
	/// Continue with a highest level of 25 opens the map at -2, and its "-2" button leads to -1,
	/// where level 2's button is.
	/// </summary>
	static GameScene World1()
	{
		GameScene scene = Play.ToTitle(Play.Pref("GamePlayed", 1), Play.Pref("Highest Level", 25), Play.Pref("-10introPlayed", 1),
			Play.Pref("-20introPlayed", 1), Play.Pref("levelScore2", 9000), Play.Pref("levelPar2", 5),
			Play.Pref("levelParMet2", 1), Play.Pref("levelGemsMet2", 1));
		scene.Tap("newgame", 0.1f);
		scene.Gui("Continue Previous Game", 1);
		scene.Wait(3);
		scene.Tap("-2", 2);
		Assert.Equal(-1, scene.Main.level);
		return scene;
	}

	[Fact]
	public void ALevelNeverWonStartsAndAWonOneOpensItsStatsPopup()
	{
		GameScene scene = World1();
		Transform two = scene.Find("2");
		Vector3 home = two.position;
		// Buttons 1 and 2 on this map are drawn with different green tints.
		UIButton button = (UIButton)scene.Main.uiButtons[1];
		Assert.Equal(0.9372549f, button.soNormal.sprMain.color.g);
		Assert.Equal(1f, ((UIButton)scene.Main.uiButtons[2]).soNormal.sprMain.color.g);
		// Piece throws if nothing matches, so this asserts that level 2's gem indicator is on the
		// board.
		scene.Piece(p => p.sName.StartsWith("gemIndicator for level 2"));
		int numbers = scene.Main.uiNumbers.Count;
		scene.Tap("2", 0.1f);
		Assert.True(scene.Main.isHighScoreUp);
		Assert.NotNull(scene.Find("play2"));
		// The stats popup adds five numbers, and closing it removes exactly those five.
		Assert.Equal(numbers + 5, scene.Main.uiNumbers.Count);
		scene.Tap("closeLevelStatsPopup", 0.1f);
		Assert.False(scene.Main.isHighScoreUp);
		Assert.Null(scene.Find("play2"));
		Assert.Equal(numbers, scene.Main.uiNumbers.Count);
		Assert.Equal(home, two.position);

		scene.Tap("2", 0.1f);
		scene.Tap("play2", 2);
		Assert.Equal(2, scene.Main.level);
		Assert.Equal(MouseState.gameLevel, scene.Main.mouseState);

		// A fresh map is needed because level 2 is now being played. Level 5 has no saved score,
		// so tapping it starts the level without a popup.
		scene = World1();
		scene.Tap("5", 2);
		Assert.Equal(5, scene.Main.level);
	}

	[Fact]
	public void ArrowsLeadToTheNextWorldBackAndToTheTitle()
	{
		GameScene scene = World1();
		scene.Tap("-1", 2);
		Assert.Equal(-2, scene.Main.level);
		// On map -2 there is no "-1" arrow to go further.
		Assert.Null(scene.Find("-1"));
		scene.Tap("-2", 2);
		Assert.Equal(-1, scene.Main.level);
		scene.Tap("-2", 2);
		Assert.Equal(0, scene.Main.level);
		Assert.Equal(MouseState.menuScreen, scene.Main.mouseState);
	}

	[Fact]
	public void LockedLevelsAndLevelsUnderTheOpenPopupDoNothing()
	{
		GameScene scene = World1();
		scene.Tap("-1", 2);
		// At highest level 25, level 26 is the first button that is disabled, while the button
		// before it is enabled.
		UIButton locked = (UIButton)scene.Main.uiButtons.ToArray()[5];
		Assert.Equal("26", locked.sName);
		Assert.Equal(ClickState.disabled, locked.clickState);
		Assert.Equal(ClickState.none, ((UIButton)scene.Main.uiButtons.ToArray()[4]).clickState);
		scene.Tap("26", 1);
		Assert.Equal(-2, scene.Main.level);

		scene.Tap("-2", 2);
		scene.Tap("2", 0.1f);
		// Tap only checks that "-2" is shown. With the popup open the arrow does nothing, so the
		// map and the popup stay.
		scene.Tap("-2", 1);
		Assert.Equal(-1, scene.Main.level);
		Assert.True(scene.Main.isHighScoreUp);
	}
}
