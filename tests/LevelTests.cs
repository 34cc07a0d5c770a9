/*
 * Plays single levels, each test starting from Play.ToLevel and then tapping, moving or dragging
 * pieces and buttons by name or screen point. Between steps the tests read Main's counters, the
 * saved preferences, the log and the last drawn GUI. Together they pin which taps count as moves,
 * when a level is won or lost, where the menu buttons lead and how far the camera may go.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void TappingPiecesFlingsCrumblesAndCatchesTheHiddenGem()
	{
		GameScene scene = Play.ToLevel(5);
		Main main = scene.Main;
		Assert.Equal(1, main.gemsCreated);
		SpriteObject host = scene.Piece(p => p.bHidesGem);
		scene.Tap(host.sName, 0.2f);
		SpriteObject gem = scene.Piece(p => p.bGem);
		// Tapping the gem's hiding piece added no move, and the gem tap adds none either: moves
		// reaches 1 only with the crumbling piece and 2 with the flung one.
		Assert.Equal(0, main.moves);
		scene.Tap(gem.sName, 0.1f);
		Assert.Equal(1, main.gemsFound);
		Assert.Equal(1, PlayerPrefs.GetInt("MT936021632"));

		SpriteObject crumbling = scene.Piece(p => p.bDisintegratable);
		scene.Tap(crumbling.sName, 1);
		Assert.Equal(1, main.moves);
		Assert.DoesNotContain(crumbling, main.gameBoxes.ToArray());

		SpriteObject blue = scene.Piece(p => p.bFlingable);
		scene.Tap(blue.sName, 0.1f);
		Assert.Equal(2, main.moves);
		Assert.True(blue.bFlung);
		scene.Wait(2);
		Assert.DoesNotContain(blue, main.gameBoxes.ToArray());
		Assert.Equal(0, Engine.Exceptions);
	}

	[Fact]
	public void ATappedMovingPlatformCrumblesAndStopsBeingDriven()
	{
		GameScene scene = Play.ToLevel(13);
		scene.Wait(1);
		SpriteObject platform = scene.Piece(p => p.bMovingPlatform);
		Assert.NotEqual(0, platform.trnMain.rigidbody.velocity.x);
		scene.Tap(platform.sName, 0.3f);
		Assert.Equal(1, scene.Main.moves);
		// The tap only bounds the platform's x speed to within ±3 rather than requiring zero, and
		// half a second later the platform is gone from the board.
		Assert.InRange(platform.trnMain.rigidbody.velocity.x, -3, 3);
		scene.Wait(0.5f);
		Assert.DoesNotContain(platform, scene.Main.gameBoxes.ToArray());
	}

	[Fact]
	public void AllRedsGoneStartsTheCountdownThenTheWinIsScoredAndSaved()
	{
		GameScene scene = Play.ToLevel(5);
		Main main = scene.Main;
		scene.Tap(scene.Piece(p => p.bHidesGem).sName, 0.2f);
		scene.Tap(scene.Piece(p => p.bGem).sName, 0.1f);
		scene.Tap(scene.Piece(p => p.bDisintegratable).sName, 1);
		scene.DropReds();
		// Clearing the reds does not end the level at once: after 1.5 seconds redsLeft is 0 but
		// the level is still 5, and it becomes 6 only after 3 more seconds.
		scene.Wait(1.5f);
		Assert.Equal(0, main.redsLeft);
		Assert.Equal(5, main.level);
		scene.Wait(3);
		Assert.Equal(6, main.level);
		Assert.Equal(6000, main.parBonus);
		Assert.Equal(2000, main.gemsBonus);
		Assert.Equal(2000, main.parAndGemsBonus);
		Assert.InRange(main.timeBonus, 1, 30 * 166);
		// The saved score is the rounded sum of the four bonuses. For example, a time bonus of
		// 1234.5 gives 6000 + 2000 + 1234.5 + 2000 = 11234.5, which RoundToInt rounds to the even
		// 11234.
		int score = Mathf.RoundToInt(main.parBonus + main.gemsBonus + main.timeBonus + main.parAndGemsBonus);
		Assert.Equal(score, PlayerPrefs.GetInt("levelScore5"));
		// With one move made and the gem found, both the par flag and the gems flag are stored as
		// 1.
		Assert.Equal(1, PlayerPrefs.GetInt("levelPar5"));
		Assert.Equal(1, PlayerPrefs.GetInt("levelGemsMet5"));
		Assert.Equal(6, PlayerPrefs.GetInt("Highest Level"));
		Assert.Equal(1, PlayerPrefs.GetInt("MT936156416"));
		Assert.True(Play.Logged("Crystal PostLeaderboardResult 1062406253 " + score));
		Assert.True(Play.Logged("Crystal PostAchievement 936156416 True Speed King"));
		Assert.True(Play.Drawn("Achievement Unlocked:"));
		Assert.NotNull(scene.Find("tryagainafterwinning"));
		Assert.Contains(main.gameBoxes.ToArray(), p => ((SpriteObject)p).boxType == Main.typeOfBox.eConfetti1);
		scene.Tap("levelselect", 3);
		Assert.Equal(-1, main.level);
		Assert.DoesNotContain(main.gameBoxes.ToArray(), p => ((SpriteObject)p).boxType == Main.typeOfBox.eConfetti1);
	}

	[Fact]
	public void AGreenLostLosesAtOnceAndRetryReplays()
	{
		GameScene scene = Play.ToLevel(5);
		SpriteObject green = scene.Piece(p => p.bGreen);
		scene.Move(green.sName, 480, -3000);
		scene.Wait(0.5f);
		Assert.True(scene.Main.levelEnded);
		Assert.Equal(1, PlayerPrefs.GetInt("MT1078713947"));
		Assert.NotNull(scene.Find("retry"));
		scene.Tap("retry", 2);
		Assert.Equal(5, scene.Main.level);
		Assert.Equal(1, scene.Main.levelRetrys);
		Assert.Equal(1, scene.Main.greensLeft);
	}

	[Fact]
	public void PauseMenuStopsTimeAndReturnResumesPlay()
	{
		GameScene scene = Play.ToLevel(5);
		scene.Tap("menu", 1);
		Assert.Equal(0, Time.timeScale);
		Assert.True(scene.Main.bMenuUp);
		Assert.NotNull(scene.Find("skip"));
		scene.Tap("return", 1);
		Assert.Equal(1, Time.timeScale);
		Assert.False(scene.Main.bMenuUp);
		Assert.Null(scene.Find("return"));
		// Play goes on: a red dropped off the board is counted again.
		scene.Move(scene.Piece(p => p.bRed).sName, 480, -3000);
		scene.Wait(0.5f);
		Assert.Equal(1, scene.Main.redsLeft);
	}

	[Fact]
	public void FiveResetsPostTheAchievementAndOfferTheSkipHint()
	{
		GameScene scene = Play.ToLevel(5);
		for (int i = 1; i <= 5; i++)
		{
			// The skip hint stays off through the first four resets and is set only by the fifth,
			// together with the achievement key.
			Assert.Equal(ShowHint.none, scene.Main.showHint);
			scene.Tap("reset", 2);
			Assert.Equal(5, scene.Main.level);
			Assert.Equal(i, scene.Main.levelRetrys);
		}
		Assert.Equal(1, PlayerPrefs.GetInt("MT1078827122"));
		Assert.Equal(ShowHint.skiplevel, scene.Main.showHint);
		scene.Wait(5);
		Assert.True(Play.Drawn("HINT\nYou can always choose 'SKIP LEVEL' from the menu, and come back to it later."));
		scene.Click(5, 5);
		Assert.Equal(1, PlayerPrefs.GetInt("Hint_SkipLevel"));
	}

	[Fact]
	public void LeavingALevelReachesTheNextLevelTheMapTheTitleAndAfterLevelSixtyTheFinale()
	{
		GameScene scene = Play.ToLevel(5);
		scene.Tap("menu", 1);
		scene.Tap("skip", 2);
		Assert.Equal(6, scene.Main.level);
		Assert.Equal(6, PlayerPrefs.GetInt("Highest Level"));
		Assert.Equal(1, Time.timeScale);
		scene.Tap("menu", 1);
		scene.Tap("levelselect", 2);
		Assert.Equal(-1, scene.Main.level);
		scene.Tap("6", 3);
		scene.Tap("menu", 1);
		scene.Tap("mainmenu", 2);
		Assert.Equal(0, scene.Main.level);
		Assert.Equal(MouseState.menuScreen, scene.Main.mouseState);

		scene = Play.ToLevel(60);
		scene.DropReds();
		scene.Wait(5);
		Assert.Equal(61, scene.Main.level);
		Assert.Equal(1, PlayerPrefs.GetInt("MT936097925"));
		scene.Tap("tryagainafterwinning", 3);
		Assert.Equal(60, scene.Main.level);
		scene.DropReds();
		scene.Wait(5);
		scene.Tap("levelselect", 2);
		// After a second win of level 60, levelselect leads to -7 rather than to -1 as after level
		// 5. Twenty-five seconds later, a further levelselect press reaches -3 in the level-select
		// state.
		Assert.Equal(-7, scene.Main.level);
		scene.Wait(25);
		scene.Tap("levelselect", 2);
		Assert.Equal(-3, scene.Main.level);
		Assert.Equal(MouseState.levelSelect, scene.Main.mouseState);
		Assert.Equal(0, Engine.Exceptions);
	}

	[Fact]
	public void APressOnAButtonDoesNotAlsoTapThePieceUnderIt()
	{
		GameScene scene = Play.ToLevel(5);
		SpriteObject blue = scene.Piece(p => p.bFlingable);
		Vector3 reset = scene.Find("reset").position;
		scene.Move(blue.sName, reset.x, reset.y);
		// The press lands on the reset button with the blue piece moved beneath it. The game marks
		// the pointer as over a UI button, and the piece is neither flung nor counted as a move.
		scene.Tap("reset", 0);
		Assert.True(scene.Main.gameLevel.bOverUIButton);
		Assert.Equal(0, scene.Main.moves);
		Assert.False(blue.bFlung);
	}

	[Fact]
	public void TutorialLevelTeachesThenBringsTheChallengeLayout()
	{
		GameScene scene = Play.ToLevel(1);
		Assert.True(scene.Main.isTutorial);
		Assert.Equal(0, scene.Main.greensCreated);
		SpriteObject platform = scene.Piece(p => p.bDisintegratable);
		scene.Tap(platform.sName, 0.5f);
		scene.DropReds();
		scene.Wait(5);
		// Winning the tutorial run of level 1 marks it done and brings level 1 back in its
		// challenge layout, with 2 greens created and 4 reds left.
		Assert.True(scene.Main.isTutorialDone[1]);
		Assert.False(scene.Main.isTutorial);
		Assert.Equal(1, scene.Main.level);
		Assert.Equal(2, scene.Main.greensCreated);
		Assert.Equal(4, scene.Main.redsLeft);
	}

	[Fact]
	public void MultiScreenLevelPansInThenTheCameraIsDraggedWithinItsBounds()
	{
		GameScene scene = Play.ToLevel(21);
		Main main = scene.Main;
		Assert.True(main.isMultiScreenHoriz);
		Assert.True(main.isIntroScrolling);
		scene.Wait(5);
		Assert.False(main.isIntroScrolling);
		Assert.Equal(480, Camera.main.transform.position.x);
		Rect resetRect = ((UIButton)main.uiButtons[1]).soNormal.mouseRect;

		scene.Click(640, 300);
		scene.Drag(1200, 300, 800, 300);
		// A 400-pixel drag moves the camera 400 × 640 / 800 = 320 units, from 480 to 800, checked
		// to one decimal place, and leaves y at 320.
		Assert.Equal(480 + 400 * 640f / 800, Camera.main.transform.position.x, 1);
		Assert.Equal(320, Camera.main.transform.position.y);
		scene.Drag(1200, 300, 100, 300);
		// A 1100-pixel drag would add 880 units, to 1680, but the camera stops at its bound, 480 +
		// 272 × 2 = 1024. The reset button's mouse rectangle is unchanged by either drag.
		Assert.Equal(480 + 272 * 2, Camera.main.transform.position.x);
		Assert.Equal(resetRect, ((UIButton)main.uiButtons[1]).soNormal.mouseRect);

		// A crumbling piece beyond x 960 is picked after the drags; tapping it counts one move and
		// sets its noClick flag.
		SpriteObject far = scene.Piece(p => p.bDisintegratable && p.trnMain.position.x > 960);
		scene.Tap(far.sName, 0.1f);
		Assert.True(far.noClick);
		Assert.Equal(1, main.moves);
	}
}
