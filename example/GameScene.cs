// The start: plays Unity's part and no more. It builds the game's scene as Unity loads it (the
// camera, the Main object with its inspector references, the prefabs, the sound-effect object
// and the Crystal object), runs frames, and passes the player's input on.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

public class GameScene
{
	public Main Main;

	/// <summary>A fresh scene; preferences are kept in prefsFile.</summary>
	public static GameScene Load(string prefsFile, string dataPath)
	{
		// Reset runs before any GameObject below is created. The third path is the Resources
		// folder beside the program.
		Engine.Reset(prefsFile, dataPath, Path.Combine(AppContext.BaseDirectory, "Resources"));
		GameScene scene = new GameScene();

		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<CameraFadeNew>();
		// The drag and Main point at each other. Both links are set before any frame runs, because
		// CameraDrag.Update reads main on every frame.
		CameraDrag drag = camera.AddComponent<CameraDrag>();

		GameObject mainObject = new GameObject("Main");
		Main main = mainObject.AddComponent<Main>();
		scene.Main = main;
		drag.main = main;
		main.cameraDrag = drag;
		// In CreateBackgroundSprite, level -6 loads only the mat_FizzPow material and starts no
		// music.
		main.level = -6;

		main.smIconMap = SpriteManager("smIconMap");
		main.smIconMap2 = SpriteManager("smIconMap2");
		main.smGameObjects = SpriteManager("smGameObjects");
		main.smGameObjects2 = SpriteManager("smGameObjects2");
		main.smBackgrounds = SpriteManager("smBackgrounds");
		main.smBackgroundEffects = SpriteManager("smBackgroundEffects");
		main.smAlphaFade = SpriteManager("smAlphaFade");
		main.smIpadFrame = SpriteManager("smIpadFrame");

		// Music plays on bgAudioSource, coins on asCoinSound and effects on audioSource, so an
		// effect cut off by PlaySoundWithStop never stops the music.
		main.audioSource = new GameObject("audioSource").AddComponent<AudioSource>();
		main.bgAudioSource = new GameObject("bgAudioSource").AddComponent<AudioSource>();
		main.asCoinSound = new GameObject("asCoinSound").AddComponent<AudioSource>();
		main.txtDebug = new GameObject("txtDebug").AddComponent<GUIText>();

		main.squak = Clip("squak"); main.stone = Clip("stone"); main.mummy = Clip("mummy");
		main.treasure = Clip("treasure"); main.skeleton = Clip("skeleton"); main.disintegrate = Clip("disintegrate");
		main.hit1 = Clip("hit1"); main.hit2 = Clip("hit2"); main.hit3 = Clip("hit3");
		main.hit4 = Clip("hit4"); main.hit5 = Clip("hit5"); main.hit6 = Clip("hit6");
		main.gem = Clip("gem"); main.gemCatch = Clip("gemCatch"); main.egyptWin = Clip("egyptWin");
		main.egyptDrumroll = Clip("egyptDrumroll"); main.egyptLose = Clip("egyptLose"); main.coins = Clip("coins");

		// Collider sizes are those of the small layout; CreateBox scales them by gameScale.
		main.greenBoxPrefab = Prefab("greenBox", 54, 54, true);
		main.blueBoxPrefab = Prefab("blueBox", 54, 54, true);
		main.redBoxPrefab = Prefab("redBox", 54, 54, true);
		main.orangeBoxPrefab = Prefab("orangeBox", 54, 54, true);
		main.greyBoxPrefab = Prefab("greyBox", 52, 52, true);
		main.woodBoxPrefab = Prefab("woodBox", 52, 52, true);
		// Width 0 gives the ball no box collider. The sphere added next has radius 27, half the
		// 54-unit box, so a ball is as wide as a box.
		main.greenBallPrefab = Prefab("greenBall", 0, 0, true);
		((SphereCollider)main.greenBallPrefab.AddComponent(typeof(SphereCollider))).radius = 27;
		main.woodPlatformPrefab = Prefab("woodPlatform", 208, 28, false);
		main.woodPlatformSPrefab = Prefab("woodPlatformS", 64, 28, false);
		main.woodPlatformBPrefab = Prefab("woodPlatformB", 390, 28, false);
		main.metalPlatformPrefab = Prefab("metalPlatform", 208, 28, false);
		main.metalPlatformBPrefab = Prefab("metalPlatformB", 394, 28, false);
		main.gem1Prefab = Prefab("gem1", 54, 26, true);
		main.gems23Prefab = Prefab("gems23", 34, 32, true);
		main.confettiPrefab = Prefab("confetti", 36, 34, false);
		main.chainPrefab = Prefab("chain", 26, 32, false);
		// The HD chain is exactly twice the small one: 52 × 64 against 26 × 32.
		main.chainPrefabHD = Prefab("chainHD", 52, 64, false);
		// The UI and decoration sprites have no collider, so taps reach the pieces.
		main.emptyObjectPrefab = Prefab("emptyObject", 0, 0, false);
		// frameBlock is made directly, so unlike the prefabs it has no Rigidbody, ConstantForce or
		// collider.
		main.frameBlock = Engine.CreateAsset("frameBlock");

		new GameObject("asSoundEffect").AddComponent<AudioSource>();
		new GameObject("Crystal").AddComponent<CrystalUnityBasic>();
		return scene;
	}

	static LinkedSpriteManager SpriteManager(string name)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<Renderer>();
		return go.AddComponent<LinkedSpriteManager>();
	}

	static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}

	/// <summary>
	/// Every prefab gets a Rigidbody and a ConstantForce. A positive width adds a box collider 54
	/// deep; width 0 adds none and ignores height.
	/// </summary>
	static GameObject Prefab(string name, float width, float height, bool joint)
	{
		GameObject go = Engine.CreateAsset(name);
		go.AddComponent<Rigidbody>();
		go.AddComponent<ConstantForce>();
		if (width > 0) go.AddComponent<BoxCollider>().size = new Vector3(width, height, 54);
		if (joint) go.AddComponent<ConfigurableJoint>();
		return go;
	}

	// ---- the player's input ----

	public void Wait(float seconds) { Engine.Run(seconds); }

	/// <summary>Moves to the screen pixel (y up), then presses and releases the left button.</summary>
	public void Click(float x, float y)
	{
		// Each step gets its own frame, so the game sees the pointer arrive, the press and the
		// release apart. Desktop mode acts on the release, the other modes on the press.
		Engine.MoveMouse(x, y);
		Engine.Frame();
		Engine.PressMouse();
		Engine.Frame();
		Engine.ReleaseMouse();
		Engine.Frame();
	}

	/// <summary>Presses at one point, moves to the other over a few frames, releases.</summary>
	public void Drag(float x1, float y1, float x2, float y2)
	{
		Engine.MoveMouse(x1, y1);
		Engine.Frame();
		Engine.PressMouse();
		Engine.Frame();
		// Ten even steps, one frame each, and the tenth lands exactly on the end point. From (100,
		// 100) to (200, 150) the pointer passes (110, 105), (120, 110) … (200, 150).
		for (int i = 1; i <= 10; i++)
		{
			Engine.MoveMouse(x1 + (x2 - x1) * i / 10, y1 + (y2 - y1) * i / 10);
			Engine.Frame();
		}
		Engine.ReleaseMouse();
		Engine.Frame();
	}

	/// <summary>Clicks where the UI button or piece of that name is shown; false if none is.</summary>
	public bool Tap(string name)
	{
		Transform shown = Find(name);
		if (shown == null) return false;
		// WorldToScreenPoint gives pixels with y up, as Click takes them.
		Vector3 p = Camera.main.WorldToScreenPoint(shown.position);
		Click(p.x, p.y);
		return true;
	}

	public Transform Find(string name)
	{
		// Buttons are searched before pieces and the first match wins, so a shown button hides a
		// piece of the same name.
		foreach (UIButton b in Main.uiButtons)
			if (b.sName == name && Shown(b)) return b.soNormal.trnMain;
		foreach (SpriteObject so in Main.gameBoxes)
			if (so.sName == name && so.trnMain != null) return so.trnMain;
		return null;
	}

	/// <summary>A hovered button shows its selected sprite instead of its normal one.</summary>
	static bool Shown(UIButton b)
	{
		// && binds tighter than ||. A button counts as shown if its normal sprite is visible, or
		// if it has a selected sprite and that one is visible. A button without soNormal never
		// counts.
		return b.soNormal != null && (!b.soNormal.sprMain.hidden || b.HasSelected && !b.soSelected.sprMain.hidden);
	}

	/// <summary>Places a piece, standing in for gravity and collisions.</summary>
	public bool Move(string name, float x, float y)
	{
		Transform piece = Find(name);
		if (piece == null) return false;
		// z is kept, so depth order is unchanged. No frame runs here.
		piece.position = new Vector3(x, y, piece.position.z);
		return true;
	}

	public bool Gui(string text, int n) { return Engine.ClickGui(text, n); }

	/// <summary>The player resizes the window.</summary>
	public void Resize(int width, int height)
	{
		Screen.SetResolution(width, height, false);
		Engine.Frame();
	}

	/// <summary>Holds the keys for one frame.</summary>
	public void Keys(params KeyCode[] keys)
	{
		// All keys go down in the same frame. No frame runs after the release, so the next frame
		// sees them up.
		foreach (KeyCode k in keys) Engine.SetKey(k, true);
		Engine.Frame();
		foreach (KeyCode k in keys) Engine.SetKey(k, false);
	}

	/// <summary>Runs one command line; returns what went wrong, or null.</summary>
	public string Execute(string line)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return null;
		// rest keeps the inner spacing of the line, so a name is matched as typed.
		string rest = line.Trim().Substring(words[0].Length).Trim();
		CultureInfo c = CultureInfo.InvariantCulture;
		int n;
		try
		{
			switch (words[0])
			{
				// A missing number throws IndexOutOfRangeException and bad text throws
				// FormatException; the catch below reports both. Extra words are ignored.
				case "wait": Wait(float.Parse(words[1], c)); return null;
				case "click": Click(float.Parse(words[1], c), float.Parse(words[2], c)); return null;
				case "drag": Drag(float.Parse(words[1], c), float.Parse(words[2], c), float.Parse(words[3], c), float.Parse(words[4], c)); return null;
				case "tap": return Tap(rest) ? null : "nothing named " + rest + " is shown";
				case "move":
					// The name is every word between the command and the last two, so it may hold
					// spaces: "move red box 100 50" moves "red box". With fewer than two words
					// after move, string.Join throws an ArgumentException.
					string piece = string.Join(" ", words, 1, words.Length - 3);
					return Move(piece, float.Parse(words[words.Length - 2], c), float.Parse(words[words.Length - 1], c)) ? null : "no piece named " + piece;
				case "gui":
					string text = rest;
					n = 1;
					// A trailing integer is taken as n only when two or more words follow gui, so
					// "gui 2" passes the text "2". A failed TryParse leaves n at 0, and the else
					// resets it to 1.
					if (words.Length > 2 && int.TryParse(words[words.Length - 1], out n)) text = string.Join(" ", words, 1, words.Length - 2);
					else n = 1;
					return Gui(text, n) ? null : "no control \"" + text + "\" to click";
				case "resize": Resize(int.Parse(words[1]), int.Parse(words[2])); return null;
				case "key":
					List<KeyCode> keys = new List<KeyCode>();
					// Enum.Parse is case-sensitive, and an unknown name throws an
					// ArgumentException. With no keys, one empty frame runs.
					for (int i = 1; i < words.Length; i++) keys.Add((KeyCode)Enum.Parse(typeof(KeyCode), words[i]));
					Keys(keys.ToArray());
					return null;
				case "pause": Engine.SendApplicationPause(true); Engine.Frame(); return null;
				case "resume": Engine.SendApplicationPause(false); Engine.Frame(); return null;
				default: return "unknown command " + words[0];
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
		{
			return "bad command: " + line.Trim();
		}
	}

	/// <summary>What a player would see.</summary>
	public string Report()
	{
		StringBuilder sb = new StringBuilder();
		Vector3 eye = Camera.main.transform.position;
		sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "level {0}  screen {1}  window {2}x{3}{4}  camera ({5:F0},{6:F0})  time {7:F1}s{8}", Main.level, Main.mouseState,
			Screen.width, Screen.height, Screen.fullScreen ? " fullscreen" : string.Empty, eye.x, eye.y, Time.time, Time.timeScale == 0 ? " (paused)" : string.Empty));
		AudioSource music = Main.bgAudioSource;
		sb.AppendLine("music: " + (music.isPlaying && !music.mute ? string.Format(CultureInfo.InvariantCulture, "{0} playing at {1:F1}s", music.clip.name, music.time) : "none"));
		List<string> items = new List<string>();
		if (Main.uiButtons != null)
			foreach (UIButton b in Main.uiButtons)
				if (Shown(b))
					items.Add(b.sName + (b.clickState == ClickState.disabled ? " (locked)" : string.Empty));
		sb.AppendLine("buttons: " + string.Join(", ", items));
		items.Clear();
		if (Main.gameBoxes != null)
			foreach (SpriteObject so in Main.gameBoxes)
				if (so.trnMain != null && so.boxType != Main.typeOfBox.eNone)
					items.Add(string.Format(CultureInfo.InvariantCulture, "{0} ({1:F0},{2:F0})", so.sName, so.trnMain.position.x, so.trnMain.position.y));
		sb.AppendLine("pieces: " + string.Join("; ", items));
		// Counts are shown only on playable levels, 1 and up.
		if (Main.level >= 1) sb.AppendLine(string.Format("moves {0}  par {1}  reds left {2}  greens {3}/{4}  gems {5}/{6}", Main.moves, Main.par, Main.redsLeft, Main.greensLeft, Main.greensCreated, Main.gemsFound, Main.gemsCreated));
		items.Clear();
		foreach (GuiControl g in Engine.LastGui) items.Add(g.ToString());
		sb.Append("gui: " + string.Join(", ", items));
		return sb.ToString();
	}
}
