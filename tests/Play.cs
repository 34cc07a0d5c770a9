using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds the example's scene with preferences of the test's own, and plays it.
/// </summary>
public static class Play
{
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

	public static void Tap(this GameScene scene, string name, float wait)
	{
		Assert.True(scene.Tap(name), name + " is not shown");
		scene.Wait(wait);
	}
}
