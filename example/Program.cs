// The example that starts the game: it plays the host's part, which Unity plays for the scripts. It
// builds the scenes as Unity would load them, with their Inspector values, and feeds typed commands to
// the engine's stand-in as input. The scenes are this program's own data; the scripts are the game's.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Example
{
	static GUISkin skin = new GUISkin();

	public static void Main(string[] args)
	{
		Start(args.Length == 2 && args[0] == "--platform" ? Enum.Parse<RuntimePlatform>(args[1]) : RuntimePlatform.LinuxPlayer);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Command(line);
	}

	// Builds the objects kept across loads, loads scene 0 and runs its first frame.
	public static void Start(RuntimePlatform platform)
	{
		Application.platform = platform;
		Engine.buildScene = Scene;
		foreach (var kept in new[] { Controller(), new GameObject("IAS"), new GameObject("AdmobAdAgent"), new GameObject("StartUpGameObject") })
			UnityEngine.Object.DontDestroyOnLoad(kept);
		GameObject.Find("IAS").AddComponent<IAS>();
		Engine.Load(0);
		Engine.Frame();
	}

	// The controller: the game, its music and its score card.
	static GameObject Controller()
	{
		var controller = new GameObject("GameController");
		controller.AddComponent<AudioSource>();
		var g = controller.AddComponent<game>();
		g.music = new AudioClip { name = "music" };
		g.normalSW = 1024;
		g.normalSH = 768;
		g.noOfHoles = 20;
		g.holes = new[] { 0, 2, 3, 3, 4, 3, 2, 3, 4, 3, 3, 4, 3, 2, 3, 4, 3, 3, 4, 5, 3 };
		g.holesHits = new int[21];
		g.holesTotal = new int[21];
		g.minigolfSkin = skin;
		g.mainMenuBack = Texture("mainMenuBack");
		g.selectLevelMenu = Texture("selectLevelMenu");
		g.levelEmptyText = Texture("levelEmptyText");
		g.levelBlockedText = Texture("levelBlockedText");
		g.swipeIcon = Texture("swipeIcon");
		g.AppStore = Texture("AppStore");
		g.PlayStore = Texture("PlayStore");
		// A web build's Inspector leaves forMobile off, which draws the store buttons on the hole-complete screen.
		g.forMobile = Application.platform != RuntimePlatform.WindowsWebPlayer && Application.platform != RuntimePlatform.OSXWebPlayer;
		return controller;
	}

	static Texture2D Texture(string name) => new Texture2D(256, 256) { name = name };

	// Scene 0 is the menu backdrop, 1 to 20 the holes; 21 stands for the language picker, which is not
	// in the game's code, and only builds the controller again.
	static void Scene(int index)
	{
		if (index == 21)
		{
			Controller();
		}
		else if (index == 0)
		{
			var image = new GameObject("Background");
			image.AddComponent<GUITexture>();
			image.AddComponent<ImageResize>();
			new GameObject("Button3D").AddComponent<GUIButton>().GUIMessage = "play";
		}
		else
		{
			Hole(index);
		}
	}

	// Every hole has this layout: the ball on a flat course, the hole ahead of it, a booster behind it
	// pushing ahead, Terrain on its right and nothing on its left.
	static void Hole(int index)
	{
		var shadow = new GameObject("shadow");
		shadow.AddComponent<Projector>();
		var cam = new GameObject("CamControl(Clone)") { tag = "ballCam" };
		cam.transform.position = new Vector3(0, 0.1f, 0);
		var pivot = cam.AddComponent<camPivot>();
		pivot.bShadow = shadow;
		pivot.minigolfSkin = skin;

		// The phone's ball button, at the bottom left of the middle: ballControl places it at the origin.
		var icon = new GameObject("ballIcon");
		icon.AddComponent<GUITexture>().pixelInset = new Rect(392, 90, 128, 128);
		icon.transform.localScale = Vector3.zero;
		var ball = Box("ball(Clone)", new Vector3(0, 0.1f, 0), new Vector3(0.2f, 0.2f, 0.2f), false);
		ball.tag = "ball";
		ball.AddComponent<Rigidbody>().drag = 1.5f;
		ball.AddComponent<AudioSource>();
		var control = ball.AddComponent<ballControl>();
		control.pBar = Enumerable.Range(0, 19).Select(i => Texture("powerBar" + i)).ToArray();
		control.gSkin = skin;
		control.ahhhhSound = new AudioClip { name = "ahhhh" };
		control.ballHitSound = new AudioClip { name = "ballHit" };
		control.prefabIconBall = icon;
		// On even holes the ball rolls on over Terrain before it comes back.
		control.useDelay = index % 2 == 0;
		control.terrainDelay = 1;

		var arrowObject = new GameObject("arrow");
		arrowObject.AddComponent<Renderer>();
		var a = arrowObject.AddComponent<arrow>();
		a.matArrow = new Material { name = "arrow" };
		a.matInvisible = new Material { name = "invisible" };

		Box("trigger", new Vector3(0, 0.5f, 3), new Vector3(1, 1, 1), true).AddComponent<hole>();
		Box("course", new Vector3(0, -0.5f, 2.5f), new Vector3(4, 1, 11), false);
		Box("Terrain", new Vector3(7, -0.5f, 2.5f), new Vector3(10, 1, 11), false);
		Box("booster", new Vector3(0, 0.5f, -2), new Vector3(2, 1, 1), true).AddComponent<booster>().boosterPower = 10;
		new GameObject("falllimit").AddComponent<falllimit>().transform.position = new Vector3(0, -5, 0);
		var sprite = new GameObject("sprite");
		sprite.AddComponent<Renderer>().material = new Material { name = "spriteSheet" };
		sprite.AddComponent<spriteScript>();
	}

	static GameObject Box(string name, Vector3 position, Vector3 size, bool trigger)
	{
		var box = new GameObject(name);
		box.transform.position = position;
		var collider = box.AddComponent<BoxCollider>();
		collider.size = size;
		collider.isTrigger = trigger;
		return box;
	}

	// One command a line; screen positions are pixels from the top left, and touches' positions from the
	// bottom left as Unity gives them.
	public static void Command(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
		Vector2 TouchPosition() => new Vector2(Number(1), Screen.height - Number(2));
		switch (words.FirstOrDefault())
		{
			case "click":
			case "rclick":
				var button = words[0] == "click" ? 0 : 1;
				Engine.mouse = new Vector2(Number(1), Number(2));
				Engine.down[button] = true;
				Engine.Frame();
				Engine.up[button] = true;
				Engine.Frame();
				break;
			case "tap":
				// As on a phone, the touch is also the left click that Unity makes of it.
				Engine.mouse = new Vector2(Number(1), Number(2));
				foreach (var phase in new[] { TouchPhase.Began, TouchPhase.Ended })
				{
					Engine.touches.Add(new Touch { position = TouchPosition(), phase = phase });
					(phase == TouchPhase.Began ? Engine.down : Engine.up)[0] = true;
					Engine.Frame();
				}
				break;
			case "swipe":
				Engine.touches.Add(new Touch { position = TouchPosition(), deltaPosition = new Vector2(Number(3), 0), phase = TouchPhase.Moved });
				Engine.Frame();
				break;
			case "key":
				Engine.keys.Add(Enum.Parse<KeyCode>(words[1]));
				Engine.Frame();
				break;
			case "mouse":
				Engine.mouseX = Number(1);
				Engine.Frame();
				break;
			case "hover":
				Engine.hover = GameObject.Find(words[1]);
				Engine.Frame();
				break;
			case "wait":
				for (var i = 0; i < Math.Round(Number(1) * 60) && !Engine.quit; i++) Engine.Frame();
				break;
			case "show":
				if (words.Length == 1) Engine.drawn.ForEach(Console.WriteLine);
				else Show(GameObject.Find(words[1]));
				break;
			case null:
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				break;
		}
	}

	static void Show(GameObject o)
	{
		if (!o)
		{
			Console.WriteLine("no such object");
			return;
		}
		Console.WriteLine($"{o.name}: position {o.transform.position}, rotation {o.transform.rotation.eulerAngles}, scale {o.transform.localScale}");
		var material = o.GetComponent<Renderer>()?.material;
		if (material) Console.WriteLine($"  material {material.name}, texture offset {material.GetTextureOffset("_MainTex")}, texture scale {material.GetTextureScale("_MainTex")}");
		var body = o.GetComponent<Rigidbody>();
		if (body) Console.WriteLine($"  velocity {body.velocity}");
		var projector = o.GetComponent<Projector>();
		if (projector) Console.WriteLine($"  projector ignores layers {projector.ignoreLayers}");
	}
}
