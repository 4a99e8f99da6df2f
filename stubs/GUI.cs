// Stand-in for the Unity engine (not rebuilt here): IMGUI, its skins and styles.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ScaleMode { StretchToFill, ScaleAndCrop }

	public static class GUI
	{
		public static GUISkin skin;
		public static Matrix4x4 matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
		public static int depth;
		public static Color color = new Color(1, 1, 1, 1);

		public static void DrawTexture(Rect position, Texture image) { }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) => DrawTexture(position, image);
		public static bool Button(Rect position, string text, GUIStyle style) => false;
		public static bool Button(Rect position, Texture image, GUIStyle style) => Button(position, image?.name, style);
		public static void Label(Rect position, string text) { }
		public static void Label(Rect position, string text, GUIStyle style) { }
	}

	public class Event
	{
		public static Event current = new Event();

		public Vector2 mousePosition => default;
	}

	// Style names ignore case.
	public class GUISkin : Object
	{
		Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>(StringComparer.OrdinalIgnoreCase);

		public GUIStyle GetStyle(string styleName) => styles.TryGetValue(styleName, out var style) ? style : styles[styleName] = new GUIStyle { name = styleName };
	}

	public class GUIStyle
	{
		public string name;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState();

		// A string stands for the style of that name in GUI.skin.
		public static implicit operator GUIStyle(string str) => GUI.skin.GetStyle(str);
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}
}
