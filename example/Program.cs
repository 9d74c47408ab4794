// The host's part on the single-player exhibition path: it builds the scenes (Scenes), feeds the
// touches and the physics events, and prints what the game's own scripts did.
using System;
using UnityEngine;

public static class Program
{
	static string level;

	public static void Main()
	{
		Scenes.Register();
		Host.Load("Tennis Menu");
		Report();
		foreach (string button in new[] { "Single", "Exhibition", "Grass", "Go" })
		{
			Until(() => Visible(button));
			Host.Frame(Host.Tap(GameObject.Find(button)));
			Report();
		}
		Until(() => level == "Tennis Single Serve1p");

		// Player 1's serve: press and release the shot button, then the tossed ball comes into reach.
		GameObject shot = GameObject.Find("Joystick1"), ball = GameObject.Find("Ball");
		Host.Frame(Host.Tap(shot, TouchPhase.Began));
		Host.Frame(Host.Tap(shot, TouchPhase.Ended));
		Until(() => GameObject.Find("Player1").collider.enabled);
		Host.Trigger(GameObject.Find("Player1"), ball.collider);
		Host.Frame();
		Console.WriteLine("Serve: ball velocity " + ball.rigidbody.velocity);

		// It lands in the computer's service box, then bounces twice in the computer's half.
		Host.Trigger(GameObject.Find("DentroS"), ball.collider);
		for (int bounce = 1; bounce <= 2; bounce++)
		{
			Host.Trigger(GameObject.Find("Dentro1"), ball.collider);
			Host.Frame();
			Console.WriteLine("Bounce " + bounce + ": Dentro1.rimbalzo " + Dentro1.rimbalzo + ", DentroS.entrata " + DentroS.entrata);
		}
		Console.WriteLine("Points: Dentro0.counter0 " + Dentro0.counter0 + ", Dentro1.counter1 " + Dentro1.counter1);
		Console.WriteLine("Score: punto0 " + Score.punto0 + ", punto1 " + Score.punto1);
		Until(() => level != "Tennis Single Serve1p");
	}

	static bool Visible(string name)
	{
		GUITexture texture = GameObject.Find(name)?.guiTexture;
		return texture != null && texture.enabled && texture.color.a >= 0.5f;
	}

	/// <summary>Frames of 1/60 s until the condition holds, ten seconds at the most.</summary>
	static void Until(Func<bool> condition)
	{
		for (int i = 0; i < 600 && !condition(); i++)
		{
			Host.Frame();
			Report();
		}
		if (!condition()) throw new TimeoutException("stuck in " + level);
	}

	static void Report()
	{
		if (level == Application.loadedLevelName) return;
		level = Application.loadedLevelName;
		Console.WriteLine("Level loaded: " + level);
	}
}
