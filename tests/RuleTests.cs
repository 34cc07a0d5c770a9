/*
 * Calls Main's scoring, bounds, option and hint code directly and checks the values it leaves
 * behind. Each test reaches a title or level scene through Play and then sets Main fields or moves
 * pieces by hand. It then calls one method, or waits, and reads Main's fields and the saved
 * PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class RuleTests
{
	/// <summary>
	/// The expected par bonus is 5000 at par and 1000 more or less per move away from par: 2 moves
	/// gives 7000 and 6 gives 3000. It is 0 at 9 moves. The gems bonus is 1500 at par, 2000 under
	/// par and 1000 over par.
	/// </summary>
	[Theory]
	[InlineData(4, 4, 10, 0, 0, 5000, 1500, 3320, 0)]
	[InlineData(4, 2, 40, 0, 0, 7000, 2000, 0, 0)]
	[InlineData(4, 6, 10, 0, 0, 3000, 1000, 3320, 0)]
	[InlineData(4, 9, 10, 0, 0, 0, 1000, 3320, 0)]
	[InlineData(4, 4, 10, 2, 2, 5000, 1500, 3320, 2000)]
	[InlineData(4, 5, 10, 2, 2, 4000, 1000, 3320, 0)]
	public void EndLevelBonusesFollowParTimeAndGems(int par, int moves, float seconds, int found, int created,
		float parBonus, float gemsBonus, float timeBonus, float parAndGemsBonus)
	{
		GameScene scene = Play.ToTitle();
		Main main = scene.Main;
		main.par = par;
		main.storedMoves = moves;
		// Moving startTime back makes the elapsed time equal to seconds. Ten seconds earns 3320,
		// and forty earns nothing.
		main.startTime = Time.time - seconds;
		main.gemsFound = found;
		main.gemsCreated = created;
		main.EndLevel(Main.levelEndStatus.back);
		Assert.Equal(parBonus, main.parBonus);
		Assert.Equal(gemsBonus, main.gemsBonus);
		// The time bonus comes from the clock, so it is compared with zero decimal places.
		Assert.Equal(timeBonus, main.timeBonus, 0);
		// parAndGemsBonus is 2000 only when all gems are found and par is met. With 2 of 2 gems
		// but 5 moves, it stays 0.
		Assert.Equal(parAndGemsBonus, main.parAndGemsBonus);
	}

	[Fact]
	public void SaveScoreKeepsTheBestOfEachAndTheChapterTotals()
	{
		GameScene scene = Play.ToTitle();
		Main main = scene.Main;
		main.level = 25;
		// Each pref keeps its best: the highest score, the lowest second argument and the highest
		// fifth. totalLevelParMet stays at 1 even though both saves stay within the third
		// argument, 6.
		main.SaveScore(9000, 5, 6, 20, 1, 2);
		main.SaveScore(7000, 4, 6, 45, 2, 2);
		Assert.Equal(9000, PlayerPrefs.GetInt("levelScore25"));
		Assert.Equal(4, PlayerPrefs.GetInt("levelPar25"));
		Assert.Equal(2, PlayerPrefs.GetInt("levelGems25"));
		Assert.Equal(1, PlayerPrefs.GetInt("levelGemsMet25"));
		Assert.Equal(1, PlayerPrefs.GetInt("levelTimeMet25"));
		Assert.Equal(1, PlayerPrefs.GetInt("totalLevelParMet"));
		main.SaveScore(9500, 6, 6, 20, 0, 2);
		Assert.Equal(9500, PlayerPrefs.GetInt("levelScore25"));
		// Level 25 counts toward chapter 2. The chapter and total scores hold the level's best,
		// 9500, rather than the sum 9000 + 9500.
		Assert.Equal(9500, PlayerPrefs.GetInt("chapter2score"));
		Assert.Equal(9500, PlayerPrefs.GetInt("totalScore"));
		Assert.Equal(0, PlayerPrefs.GetInt("chapter1score"));
		Assert.Equal(4, PlayerPrefs.GetInt("levelPar25"));
		Assert.Equal(1, PlayerPrefs.GetInt("MT1078761720"));
	}

	[Fact]
	public void AWinWaitsForThePiecesToStandStill()
	{
		GameScene scene = Play.ToLevel(5);
		SpriteObject blue = scene.Piece(p => p.bFlingable);
		// Turning off kinematic lets physics move the blue piece, so boxesMoving stays true after
		// every red piece is gone.
		blue.trnMain.rigidbody.isKinematic = false;
		blue.trnMain.rigidbody.velocity = new Vector3(20, 0, 0);
		scene.DropReds();
		scene.Wait(5);
		Assert.True(scene.Main.boxesMoving);
		Assert.Equal(5, scene.Main.level);
		blue.trnMain.rigidbody.velocity = new Vector3(0, 0, 0);
		scene.Wait(5);
		Assert.Equal(6, scene.Main.level);
	}

	[Theory]
	[InlineData(5, -60, 300, true)]
	[InlineData(5, -50, 300, false)]
	[InlineData(5, 480, 700, true)]
	[InlineData(21, -500, 300, false)]
	[InlineData(21, -600, 300, true)]
	[InlineData(41, 480, -400, false)]
	[InlineData(41, -60, 300, true)]
	public void PiecesLeavingTheLevelsBoundsAreRemoved(int level, float x, float y, bool removed)
	{
		GameScene scene = Play.ToLevel(level);
		scene.Wait(5);
		SpriteObject box = scene.Piece(p => p.bRed);
		scene.Move(box.sName, x, y);
		// CheckBoxPosition is called directly so the result doesn't depend on a frame running
		// after the move.
		scene.Main.CheckBoxPosition();
		Assert.Equal(removed, box.bRemove);
	}

	[Fact]
	public void OptionsDefaultToOnAndLoadWhatWasKept()
	{
		// Only PlaySound is kept as 0, so fullscreen and music fall back to on and only the
		// effects source is muted.
		GameScene scene = Play.ToTitle(Play.Pref("PlaySound", 0));
		Assert.True(scene.Main.bOptFullscreen);
		Assert.True(scene.Main.bOptMusic);
		Assert.False(scene.Main.bOptSound);
		Assert.True(scene.Main.audioSource.mute);
		Assert.False(scene.Main.bgAudioSource.mute);
	}

	[Fact]
	public void ANewGameKeepsTheCrystalSplashFlagAndShowsTheSplashOnlyOnce()
	{
		GameScene scene = Play.ToTitle(Play.Pref("CrystalSplashScreen", 1), Play.Pref("Highest Level", 7));
		// With the splash flag already 1, a new game skips the Crystal splash, keeps the flag and
		// resets Highest Level to 0.
		scene.Main.DoNewGame();
		Assert.False(Play.Logged("Crystal DisplaySplashScreen"));
		Assert.Equal(1, PlayerPrefs.GetInt("CrystalSplashScreen"));
		Assert.Equal(0, PlayerPrefs.GetInt("Highest Level"));
	}

	[Fact]
	public void HintsWaitWhileAFadeRuns()
	{
		GameScene scene = Play.ToLevel(5);
		scene.Main.showHint = ShowHint.skiplevel;
		// Half a second into the one-second fade the hint isn't drawn yet, and it appears once the
		// fade has ended.
		scene.Main.cameraFade.FadeOut(1);
		scene.Wait(0.5f);
		Assert.True(scene.Main.cameraFade.bFading);
		Assert.False(Play.Drawn("HINT\nYou can always choose 'SKIP LEVEL' from the menu, and come back to it later."));
		scene.Wait(1);
		Assert.True(Play.Drawn("HINT\nYou can always choose 'SKIP LEVEL' from the menu, and come back to it later."));
	}
}
