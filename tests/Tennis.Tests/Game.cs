using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every test starts from a fresh engine and fresh game statics, as a new run of the game would, with
/// the example's scene builders registered.
/// </summary>
public abstract class Game
{
	// The game's statics as they stand before any script has run.
	static readonly (FieldInfo field, object value)[] statics = typeof(Score).Assembly.GetTypes()
		.Where(t => !t.ContainsGenericParameters)
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly)
		.Select(f => (f, f.GetValue(null))).ToArray();

	protected Game()
	{
		Host.Reset();
		foreach (var (field, value) in statics) field.SetValue(null, value);
		Scenes.Register();
	}

	/// <summary>Loads a scene and runs its first frame (Awake, Start, Update).</summary>
	protected static void Load(string level)
	{
		Host.Load(level);
		Host.Frame();
	}

	protected static GameObject Find(string name) => GameObject.Find(name);
	protected static void Tap(string name, TouchPhase phase = TouchPhase.Ended) => Host.Frame(Host.Tap(Find(name), phase));
	protected static float Alpha(string name) => Find(name).guiTexture.color.a;

	/// <summary>Frames until the condition holds; fails after max frames.</summary>
	protected static void Until(Func<bool> condition, int max = 900)
	{
		for (int i = 0; i < max && !condition(); i++) Host.Frame();
		Assert.True(condition());
	}

	/// <summary>The ball enters the trigger of the named object.</summary>
	protected static void Enter(string name) => Host.Trigger(Find(name), Find("Ball").collider);

	/// <summary>A scoreboard alone, for Score's rules.</summary>
	protected static GameObject Board()
	{
		var board = new GameObject("Scoreboard");
		board.AddComponent<Winner0>().enabled = false;
		board.AddComponent<Winner1>().enabled = false;
		board.AddComponent<Score>().scoreboard = board;
		Host.Frame();
		return board;
	}
}
