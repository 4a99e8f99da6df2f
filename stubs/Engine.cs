// Stand-in for the Unity engine (not rebuilt here): the engine's static services, and the host's part
// of the stand-in, which holds the objects of the scene.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// The host's part: the objects of the scene.
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		internal static HashSet<GameObject> kept = new HashSet<GameObject>();
		internal static List<Object> destroying = new List<Object>();
		public static Action<string> log = Console.WriteLine;

		internal static Object Clone(GameObject original, Vector3 position, Quaternion rotation) => null;
		internal static void Send(GameObject target, string message, object value) { }
	}

	public static class Time
	{
		public static float time, deltaTime = 1 / 60f, timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 1024, height = 768;
		public static bool lockCursor, showCursor = true;
	}

	public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer, WindowsWebPlayer, OSXWebPlayer }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static int loadedLevel;

		public static void LoadLevel(int index) { }
		public static void OpenURL(string url) { }
		public static void Quit() { }
	}

	public enum KeyCode { Escape, Space }

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static int touchCount => 0;

		public static bool GetButtonDown(string buttonName) => false;
		public static bool GetMouseButtonDown(int button) => false;
		public static bool GetMouseButtonUp(int button) => false;
		public static bool GetKeyDown(KeyCode key) => false;
		public static float GetAxis(string axisName) => 0;
		public static Touch GetTouch(int index) => default;
	}

	// Kept in memory.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static bool HasKey(string key) => ints.ContainsKey(key);
		public static int GetInt(string key, int defaultValue = 0) => ints.GetValueOrDefault(key, defaultValue);
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class Resources
	{
		public static Object Load(string path, Type systemTypeInstance) => null;
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.log(message?.ToString());
	}

	// Nothing is drawn.
	public static class Gizmos
	{
		public static Color color;

		public static void DrawLine(Vector3 from, Vector3 to) { }
		public static void DrawSphere(Vector3 center, float radius) { }
		public static void DrawIcon(Vector3 center, string name) { }
	}
}
