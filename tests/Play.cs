using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game through the example, as a fresh run of it would, and drives it with its commands.
public abstract class Play
{
	protected List<string> log = new List<string>();
	static Dictionary<FieldInfo, object> initial;

	// Each start is a fresh run: the statics of the game, the engine and the example get back the values
	// they had before the first, with copies of their collections.
	protected void Start(RuntimePlatform platform = RuntimePlatform.LinuxPlayer, Action before = null)
	{
		initial ??= new[] { typeof(game), typeof(Engine), typeof(Example) }.SelectMany(a => a.Assembly.GetTypes()).Where(t => !t.ContainsGenericParameters)
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)).Where(f => !f.IsLiteral && !f.IsInitOnly)
			.ToDictionary(f => f, f => f.GetValue(null));
		foreach (var (field, value) in initial)
			field.SetValue(null, value is Array array ? array.Clone() : value is IEnumerable && value is not string ? Activator.CreateInstance(value.GetType(), value) : value);
		before?.Invoke();
		Engine.log = log.Add;
		Example.Start(platform);
	}

	protected static void Run(params string[] commands) => commands.ToList().ForEach(Example.Command);

	// From the bird view of a hole: leave it, charge for 1.3 s, hit straight at the hole and wait.
	protected static readonly string[] HoleInOne = { "wait 1", "click 500 300", "click 500 300", "wait 1.3", "click 500 300", "wait 4" };

	protected static GameObject Ball => GameObject.Find("ball(Clone)");
	protected static Transform View => GameObject.Find("CamControl(Clone)").transform;

	protected static IEnumerable<string> Drawn(string style) => Engine.drawn.Where(d => d.style == style).Select(d => d.text);
	protected static string Text(float x, float y) => Engine.drawn.Last(d => d.rect.x == x && d.rect.y == y).text;
}
