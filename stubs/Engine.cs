// Stand-in for the Unity engine (not rebuilt here): the engine's static services, and the host's part
// of the stand-in, which runs the frames.
using System;
using System.Buffers.Binary;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	// The host's part: it builds scene N when asked, sets a frame's input and runs frames.
	public static class Engine
	{
		public static Action<int> buildScene = index => { };
		public static Action<string> log = Console.WriteLine;
		public static List<GameObject> objects = new List<GameObject>();
		internal static HashSet<GameObject> kept = new HashSet<GameObject>();
		internal static List<Object> destroying = new List<Object>();
		internal static int? loading;
		public static bool quit;
		// FixedUpdate runs once for each fixed step of 0.02 s of game time that a frame completes, as in
		// Unity, so a frame of 1/60 s gets one or none.
		static float fixedTime;

		// The input of the next frame: the mouse in screen pixels from the top left, its buttons going
		// down and up (0 left, 1 right), keys going down, the "Mouse X" axis, touches and the object
		// under the mouse.
		public static Vector2 mouse;
		public static bool[] down = new bool[3], up = new bool[3];
		public static List<KeyCode> keys = new List<KeyCode>();
		public static float mouseX;
		public static List<Touch> touches = new List<Touch>();
		public static GameObject hover;
		static GameObject hovered;

		// What the last frame drew.
		public static List<GUI.Drawn> drawn = new List<GUI.Drawn>();

		// Loads scene index at once.
		public static void Load(int index)
		{
			loading = index;
			EndFrame();
		}

		public static void Frame()
		{
			Time.deltaTime = Time.timeScale / 60;
			Time.time += Time.deltaTime;
			if (hover != hovered)
			{
				if (hovered) Send(hovered, "OnMouseExit", null);
				if (hover) Send(hover, "OnMouseEnter", null);
				hovered = hover;
			}
			foreach (var script in Scripts().Where(s => !s.awoken))
			{
				script.awoken = true;
				Call(script, "Awake", null);
			}
			foreach (var script in Scripts().Where(s => !s.started && s.enabled))
			{
				script.started = true;
				Call(script, "Start", null);
			}
			for (fixedTime += Time.deltaTime; fixedTime >= 0.02f; fixedTime -= 0.02f) Each("FixedUpdate");
			Physics.Step();
			Each("Update");
			foreach (var script in Scripts()) script.coroutines.RemoveAll(c => !c.MoveNext());
			drawn.Clear();
			GUI.used = false;
			Each("OnGUI");
			Each("OnDrawGizmos");
			EndFrame();
			down = new bool[3];
			up = new bool[3];
			keys.Clear();
			mouseX = 0;
			touches.Clear();
		}

		static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		static void Each(string message)
		{
			foreach (var script in Scripts().Where(s => s.enabled && s.started))
			{
				GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
				GUI.color = new Color(1, 1, 1, 1);
				Call(script, message, null);
			}
		}

		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		static void Call(MonoBehaviour script, string message, object value)
		{
			var key = (script.GetType(), message);
			if (!methods.TryGetValue(key, out var method))
				methods[key] = method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
		}

		internal static void Send(GameObject target, string message, object value)
		{
			foreach (var script in target.components.OfType<MonoBehaviour>().ToList()) Call(script, message, value);
		}

		internal static Object Clone(GameObject original, Vector3 position, Quaternion rotation)
		{
			var clone = new GameObject(original.name + "(Clone)") { tag = original.tag };
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			clone.transform.localScale = original.transform.localScale;
			foreach (var component in original.components.Skip(1))
			{
				if (clone.Add(component.Copy()) is MonoBehaviour script)
				{
					script.awoken = script.started = false;
					script.coroutines = new List<IEnumerator>();
				}
			}
			return clone;
		}

		// Destroys what was destroyed during the frame, then loads the scene asked for.
		static void EndFrame()
		{
			foreach (var o in destroying) Remove(o);
			destroying.Clear();
			if (loading is int index)
			{
				loading = null;
				foreach (var o in objects.Where(o => !kept.Contains(o)).ToList()) Remove(o);
				Application.loadedLevel = index;
				buildScene(index);
			}
		}

		static void Remove(Object o)
		{
			o.destroyed = true;
			if (o is Component c) c.gameObject.components.Remove(c);
			else objects.Remove((GameObject)o);
		}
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

		// The scene loads at the end of the frame.
		public static void LoadLevel(int index) => Engine.loading = index;
		public static void OpenURL(string url) => Debug.Log("OpenURL " + url);

		public static void Quit()
		{
			Debug.Log("Quit");
			Engine.quit = true;
		}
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
		public static int touchCount => Engine.touches.Count;

		public static bool GetButtonDown(string buttonName) => buttonName == "Fire1" && Engine.down[0];
		public static bool GetMouseButtonDown(int button) => Engine.down[button];
		public static bool GetMouseButtonUp(int button) => Engine.up[button];
		public static bool GetKeyDown(KeyCode key) => Engine.keys.Contains(key);
		public static float GetAxis(string axisName) => axisName == "Mouse X" ? Engine.mouseX : 0;
		public static Touch GetTouch(int index) => Engine.touches[index];
	}

	// Kept in memory.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static bool HasKey(string key) => ints.ContainsKey(key);
		public static int GetInt(string key, int defaultValue = 0) => ints.GetValueOrDefault(key, defaultValue);
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	// The assets that ship as PNG files under Resources/ beside the program.
	public static class Resources
	{
		static Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path, Type systemTypeInstance)
		{
			var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if (!loaded.ContainsKey(path) && File.Exists(file))
			{
				var png = File.ReadAllBytes(file);
				loaded[path] = new Texture2D(BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20))) { name = path };
			}
			return loaded.GetValueOrDefault(path);
		}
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
