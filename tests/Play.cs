using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds the example's scene with preferences of the test's own, and plays it as a player would.
/// </summary>
public static class Play
{
	public static string Pref(string key, int value)
	{
		return key + "\t" + value;
	}

	public static GameScene Scene(params string[] prefs)
	{
		string file = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");
		File.WriteAllLines(file, prefs);
		string data = Path.Combine(Path.GetTempPath(), "data-" + Guid.NewGuid().ToString("N"), "Data");
		return GameScene.Load(file, data);
	}

	/// <summary>From the start to the title screen.</summary>
	public static GameScene ToTitle(params string[] prefs)
	{
		GameScene scene = Scene(prefs);
		scene.Wait(17);
		Assert.Equal(0, scene.Main.level);
		return scene;
	}

	/// <summary>From the title, Continue with this level as the highest, then the level's button on
	/// its world map.</summary>
	public static GameScene ToLevel(int level, params string[] prefs)
	{
		GameScene scene = ToTitle(prefs.Length > 0 ? prefs : new[] { Pref("GamePlayed", 1), Pref("Highest Level", level),
			Pref("-10introPlayed", 1), Pref("-20introPlayed", 1), Pref("-30introPlayed", 1) });
		scene.Tap("newgame", 0.1f);
		Assert.True(scene.Gui("Continue Previous Game", 1));
		scene.Wait(3);
		scene.Tap(level.ToString(), 3);
		Assert.Equal(level, scene.Main.level);
		Assert.Equal(MouseState.gameLevel, scene.Main.mouseState);
		return scene;
	}

	public static void Tap(this GameScene scene, string name, float wait)
	{
		Assert.True(scene.Tap(name), name + " is not shown");
		scene.Wait(wait);
	}

	public static SpriteObject Piece(this GameScene scene, Func<SpriteObject, bool> which)
	{
		foreach (SpriteObject so in scene.Main.gameBoxes)
			if (so.trnMain != null && which(so)) return so;
		throw new InvalidOperationException("no such piece");
	}

	/// <summary>Takes every red piece off the board, as falling would.</summary>
	public static void DropReds(this GameScene scene)
	{
		foreach (SpriteObject so in scene.Main.gameBoxes)
			if (so.bRed && so.trnMain != null) scene.Move(so.sName, 480, -3000);
	}

	public static bool Logged(string text)
	{
		return Engine.Log.Exists(line => line.Contains(text));
	}

	public static bool Drawn(string text)
	{
		return Engine.LastGui.Exists(c => c.Text == text);
	}
}
