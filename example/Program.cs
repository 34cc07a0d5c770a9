// The start: builds the scene and runs the game, reading commands from standard input until the
// game quits or the input ends. After each command it prints what a player would see.
using System;
using System.IO;
using UnityEngine;

static class Program
{
	static void Main()
	{
		GameScene scene = GameScene.Load(Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt"), Path.Combine(AppContext.BaseDirectory, "Data"));
		Engine.Frame();
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#")) continue;
			Console.WriteLine("> " + line.Trim());
			string problem = scene.Execute(line);
			if (problem != null) Console.WriteLine(problem);
			Console.WriteLine(scene.Report());
		}
		if (Engine.QuitRequested) Console.WriteLine("The game quit.");
	}
}
