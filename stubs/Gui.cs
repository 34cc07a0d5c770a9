// Stand-in for the Unity engine: the immediate-mode GUI. Nothing is drawn; each frame's controls
// are recorded in order with their text, and the host can click the Nth control of a text.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUISkin : Object { }

	public class GUIStyle
	{
		public string name;
		/// <summary>
		/// A string becomes a fresh style that carries only that name, whereas Unity looks the name
		/// up among the styles of the current GUI.skin.
		/// </summary>
		public static implicit operator GUIStyle(string name) { return new GUIStyle { name = name }; }
	}

	public sealed class GUILayoutOption
	{
		internal float width;
	}

	/// <summary>One control drawn in a frame.</summary>
	public sealed class GuiControl
	{
		public string Kind;
		public string Text;
		public override string ToString() { return Kind + " \"" + Text + "\""; }
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static Color contentColor = Color.white;
		public static Color color = Color.white;

		internal static List<GuiControl> frame = new List<GuiControl>();
		internal static string clickText;
		internal static int clickIndex;
		internal static bool clicked;
		static int seen;

		internal static void BeginFrame()
		{
			frame = new List<GuiControl>();
			seen = 0;
		}

		/// <summary>Records the control; true when it is the one the host asked to click.</summary>
		internal static bool Record(string kind, string text)
		{
			frame.Add(new GuiControl { Kind = kind, Text = text });
			if (clicked || clickText == null || text != clickText || (kind != "Button" && kind != "Toggle")) return false;
			seen++;
			if (seen != clickIndex) return false;
			clicked = true;
			return true;
		}

		public static void Box(Rect position, string text) { Record("Box", text); }
		public static void Label(Rect position, string text) { Record("Label", text); }
		/// <summary>
		/// Records the texture's name as the label's text, where Unity draws the image.
		/// </summary>
		public static void Label(Rect position, Texture image) { Record("Label", image.name); }
		public static bool Button(Rect position, string text) { return Record("Button", text); }
		public static void DrawTexture(Rect position, Texture image) { }
	}

	public static class GUILayout
	{
		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }
		public static void BeginHorizontal() { }
		public static void EndHorizontal() { }
		public static Vector2 BeginScrollView(Vector2 scrollPosition) { return scrollPosition; }
		public static void EndScrollView() { }
		public static bool Button(string text, params GUILayoutOption[] options) { return GUI.Record("Button", text); }
		public static void Label(string text, params GUILayoutOption[] options) { GUI.Record("Label", text); }
		public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) { GUI.Record("Label", text); }
		public static void Box(string text, params GUILayoutOption[] options) { GUI.Record("Box", text); }
		public static bool Toggle(bool value, string text, GUIStyle style, params GUILayoutOption[] options) { return GUI.Record("Toggle", text) ? !value : value; }
		public static GUILayoutOption Width(float width) { return new GUILayoutOption { width = width }; }
	}
}
