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

		internal static bool used;

		// What a frame drew: the texture's name stands in the text of a texture.
		public record Drawn(string kind, Rect rect, string text, string style)
		{
			public override string ToString() => $"{kind} {style} \"{text}\" at {rect}";
		}

		static void Draw(string kind, Rect position, string text, GUIStyle style) => Engine.drawn.Add(new Drawn(kind, position, text, style?.name));

		public static void DrawTexture(Rect position, Texture image) => Draw("DrawTexture", position, image?.name, null);
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) => DrawTexture(position, image);
		public static void Label(Rect position, string text) => Draw("Label", position, text, null);
		public static void Label(Rect position, string text, GUIStyle style) => Draw("Label", position, text, style);
		public static bool Button(Rect position, Texture image, GUIStyle style) => Button(position, image?.name, style);

		// True on the frame of a left mouse-up inside the button, for the first button that takes it.
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw("Button", position, text, style);
			if (used || !Engine.up[0] || !position.Contains(Event.current.mousePosition)) return false;
			return used = true;
		}
	}

	public class Event
	{
		public static Event current = new Event();

		// In GUI space, through GUI.matrix.
		public Vector2 mousePosition => GUI.matrix.Inverse(Engine.mouse);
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
