// Stand-in for the Unity engine (not rebuilt here): objects, their names and tags, the components on
// them, and the assets that the scripts hold.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool(Object o) => o is not null && !o.destroyed;

		/// <summary>
		/// A Component passed here fails the cast to GameObject and throws, while Unity's
		/// Instantiate also clones from a component and returns the matching component of the copy.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Clone((GameObject)original, position, rotation);
		/// <summary>
		/// Destroying a GameObject here marks only that object as destroyed at the end of the
		/// frame, so its components still test true. In Unity they test false as well once the
		/// object is gone.
		/// </summary>
		public static void Destroy(Object obj) => Engine.destroying.Add(obj);
		public static void DontDestroyOnLoad(Object target) => Engine.kept.Add(target as GameObject ?? ((Component)target).gameObject);
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public AudioSource audio => gameObject.audio;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public Component GetComponent(string type) => gameObject.GetComponent(type);
		public void SendMessage(string methodName, object value, SendMessageOptions options) => gameObject.SendMessage(methodName, value, options);

		internal Component Copy() => (Component)MemberwiseClone();
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public AudioSource audio => GetComponent<AudioSource>();

		public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

		internal Component Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

		// Calls the method on every script of this object that has it.
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			Debug.Log($"SendMessage {methodName}({value}) to {name}");
			Engine.Send(this, methodName, value);
		}

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);
		public static GameObject FindWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.tag == tag);
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 forward => rotation * new Vector3(0, 0, 1);

		public void Rotate(float xAngle, float yAngle, float zAngle) => rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal List<IEnumerator> coroutines = new List<IEnumerator>();

		// Runs the coroutine up to its first yield; the engine steps it on once a frame.
		public void StartCoroutine(IEnumerator routine)
		{
			// The engine steps the routine once a frame whatever it yields, so a yielded
			// WaitForSeconds or nested coroutine waits a single frame here, unlike Unity.
			if (routine.MoveNext()) coroutines.Add(routine);
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public bool loop;
		public AudioClip clip;
		public float volume = 1;

		public void Play() => Debug.Log($"{name} plays {clip?.name}{(loop ? ", looped" : "")}, volume {volume}");
		public void PlayOneShot(AudioClip clip) => Debug.Log($"{name} plays {clip?.name} once, volume {volume}");
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Material : Object
	{
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>(), scales = new Dictionary<string, Vector2>();

		public void SetTextureOffset(string propertyName, Vector2 offset) => offsets[propertyName] = offset;
		public void SetTextureScale(string propertyName, Vector2 scale) => scales[propertyName] = scale;
		public Vector2 GetTextureOffset(string propertyName) => offsets.GetValueOrDefault(propertyName);
		public Vector2 GetTextureScale(string propertyName) => scales.GetValueOrDefault(propertyName, new Vector2(1, 1));
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class Projector : Behaviour
	{
		public int ignoreLayers;
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		// Whether the screen point, from the bottom left, lies on the texture: its position and scale are
		// parts of the screen, its pixelInset adds pixels.
		public bool HitTest(Vector2 screenPosition)
		{
			Vector3 p = transform.position, s = transform.localScale;
			return new Rect(p.x * Screen.width - s.x * Screen.width / 2 + pixelInset.x, p.y * Screen.height - s.y * Screen.height / 2 + pixelInset.y,
				s.x * Screen.width + pixelInset.width, s.y * Screen.height + pixelInset.height).Contains(screenPosition);
		}
	}
}
