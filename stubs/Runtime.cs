// Stand-in for the Unity engine: application, time, screen, input, saved preferences, resources,
// the log and the yield instructions of coroutines.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxEditor }

	/// <summary>The editor's Play mode on Linux.</summary>
	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxEditor; } }
		public static bool isEditor { get { return true; } }
		public static string dataPath { get; internal set; }
		/// <summary>
		/// Only sets a flag for the host; Unity ignores Quit in the editor, which this stub reports
		/// itself to be.
		/// </summary>
		public static void Quit() { Engine.QuitRequested = true; }
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
	}

	public static class Screen
	{
		public static int width { get; private set; }
		public static int height { get; private set; }
		public static bool fullScreen { get; private set; }

		/// <summary>The display modes of the stand-in's monitor.</summary>
		public static Resolution[] resolutions
		{
			get
			{
				return new Resolution[] {
					new Resolution { width = 800, height = 600 }, new Resolution { width = 1024, height = 768 },
					new Resolution { width = 1280, height = 800 }, new Resolution { width = 1440, height = 900 },
					new Resolution { width = 1920, height = 1080 } };
			}
		}

		/// <summary>
		/// Takes effect at once; in Unity the new size and mode apply only after the current frame.
		/// </summary>
		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}

	public enum KeyCode { H, Tab, LeftApple }

	public enum TouchPhase { Began }

	public struct Touch
	{
		public TouchPhase phase;
	}

	/// <summary>Set by the host each frame: the pointer, the left button and the keys held.</summary>
	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
		internal static bool buttonDown, buttonUp, buttonHeld;
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

		/// <summary>
		/// Only the left button, 0, is kept; any other button always reads as up.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && buttonDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && buttonUp; }
		public static bool GetMouseButton(int button) { return button == 0 && buttonHeld; }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static int touchCount { get { return 0; } }
		public static Touch[] touches { get { return new Touch[0]; } }
	}

	/// <summary>Kept in a file, one "key TAB value" a line, written on each change.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		static string file;

		internal static void Open(string path)
		{
			file = path;
			values.Clear();
			if (path == null || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				int tab = line.LastIndexOf('\t');
				int value;
				if (tab > 0 && int.TryParse(line.Substring(tab + 1), out value)) values[line.Substring(0, tab)] = value;
			}
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { int v; return values.TryGetValue(key, out v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; Save(); }
		public static void DeleteAll() { values.Clear(); Save(); }

		static void Save()
		{
			if (file == null) return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> kv in values) lines.Add(kv.Key + "\t" + kv.Value);
			File.WriteAllLines(file, lines);
		}
	}

	/// <summary>Blank assets for the files of the game's Resources folder.</summary>
	public static class Resources
	{
		internal static string folder;

		public static Object Load(string path) { return Load(path, null); }

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (folder == null || !Directory.Exists(folder)) return null;
			foreach (string file in Directory.GetFiles(folder))
			{
				if (!string.Equals(Path.GetFileNameWithoutExtension(file), path, StringComparison.OrdinalIgnoreCase)) continue;
				Type type = systemTypeInstance;
				if (type == null)
				{
					switch (Path.GetExtension(file).ToLowerInvariant())
					{
						case ".mat": type = typeof(Material); break;
						case ".guiskin": type = typeof(GUISkin); break;
						// Any other extension becomes an AudioClip. A type passed in is created
						// whatever the file holds, where Unity returns only an asset of that type.
						default: type = typeof(AudioClip); break;
					}
				}
				Object asset = (Object)Activator.CreateInstance(type);
				asset.name = Path.GetFileNameWithoutExtension(file);
				return asset;
			}
			return null;
		}

		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Write(message == null ? "Null" : message.ToString()); }
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	/// <summary>Done at once; the coroutine that yields it goes on next frame.</summary>
	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get { return true; } }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal bool done;
	}
}
