/*
 * Drives the single-player tennis scenes frame by frame through the Game harness and checks the
 * static scoring and serving state that the scene scripts share. Each test loads a scene, forces a
 * trigger entry, a touch or a static counter, and steps frames with Host. It then reads the
 * statics, or waits with Until for the scene the code switches to. Because the state is static,
 * each test sets what it needs before stepping.
 */
using UnityEngine;
using Xunit;

/// <summary>The referee of the single-player match: bounce zones, net, next serve, spin, winner, venue.</summary>
public class SinglePlayerTests : Game
{
	[Fact]
	public void TwoBouncesInTheComputersHalfArePlayer1sPointAndTheNextServeIsFromTheAdSide()
	{
		Load("Tennis Single Serve1p");
		// Marks the ball as last hit by player 1, so bounces in Dentro1 count toward player 1's
		// point.
		Interact.colpita1 = true;
		Enter("Dentro1");
		// One entry leaves counter1 at zero, and only after two more entries does it reach one.
		Host.Frame();
		Assert.Equal(0, Dentro1.counter1);
		Enter("Dentro1");
		Host.Frame();
		Enter("Dentro1");
		Host.Frame();
		Assert.Equal(1, Dentro1.counter1);
		Assert.Equal("15", Score.punto1);
		// The point reloads a scene, so the test waits until the level name changes before
		// checking that the hit flag, the first-serve flags and the bounce count were reset.
		Until(() => Application.loadedLevelName != "Tennis Single Serve1p");
		Assert.Equal("Tennis Single Serve1ps", Application.loadedLevelName);
		Assert.False(Interact.colpita1);
		Assert.True(Servizio.prima && Servizio0.prima && Servizio.serve);
		Assert.Equal(0, Dentro1.rimbalzo);
	}

	[Fact]
	public void Player1sBallInTheNetIsPlayer0sPoint()
	{
		Load("Tennis Single Serve1p");
		Interact.colpita1 = true;
		// A moving ball lets the zero-velocity assertion show that the net stopped it.
		Find("Ball").rigidbody.velocity = new Vector3(0, 2, -20);
		Enter("Net");
		Host.Frame();
		Assert.Equal(Vector3.zero, Find("Ball").rigidbody.velocity);
		Assert.Equal(1, Dentro0.counter0);
		Assert.Equal(0, Dentro1.counter1);
	}

	[Fact]
	public void AGameWonByPlayer0TurnsTheServe()
	{
		Load("Tennis Single Serve1p");
		// Three points and two bounces set for player 0 should award the game on the next frame,
		// count it in game10, hand over the serve and load Serve0p.
		Dentro0.counter0 = 3;
		Dentro0.rimbalzo = 2;
		Host.Frame();
		Assert.Equal(1, Score.game10);
		Assert.False(Score.onservice);
		Until(() => Application.loadedLevelName != "Tennis Single Serve1p");
		Assert.Equal("Tennis Single Serve0p", Application.loadedLevelName);
	}

	[Fact]
	public void Player1sServeInTheServiceBoxStartsTheComputersChase()
	{
		Load("Tennis Single Serve1p");
		// Began and then a held touch on Joystick1 serve, and the test waits for Player1's
		// collider to be enabled before the racket contact.
		Tap("Joystick1", TouchPhase.Began);
		Tap("Joystick1");
		Until(() => Find("Player1").collider.enabled);
		Enter("Player1");
		Host.Frame();
		Assert.Equal(-25, Find("Ball").rigidbody.velocity.z);
		// With the ball placed here, the AI stays at x 1945 for 30 frames. Only after the DentroS
		// entry ends the first serve and sets entrata does the AI move.
		Find("Ball").transform.position = new Vector3(1948, 75, 2159);
		Host.Frames(30);
		Assert.Equal(1945, Find("AI").transform.position.x);
		Enter("DentroS");
		Host.Frames(30);
		Assert.False(Servizio.prima);
		Assert.True(DentroS.entrata);
		Assert.True(Find("AI").transform.position.x > 1945.5f);
	}

	[Fact]
	public void AfterAGameTheComputerServesIntoThePersonsBoxAndChasesTheReturn()
	{
		Load("Tennis Single Serve1p");
		Dentro0.counter0 = 3;
		Dentro0.rimbalzo = 2;
		Until(() => Application.loadedLevelName == "Tennis Single Serve0p");
		Until(() => Find("AI").collider.enabled);
		Enter("AI");
		Host.Frame();
		// The exit message is sent directly, so the serve's +25 z velocity can be checked without
		// stepping a frame.
		Find("AI").SendMessage("OnTriggerExit", Find("Ball").collider);
		Assert.Equal(25, Find("Ball").rigidbody.velocity.z);
		Enter("DentroS");
		Assert.False(Servizio.prima);
		Find("Ball").transform.position = new Vector3(1948, 75, 2177);
		Enter("Player1");
		Tap("Joystick1", TouchPhase.Began);
		Tap("Joystick1", TouchPhase.Stationary);
		// A Stationary touch returns the ball with a negative z, toward the computer's half.
		Assert.True(Interact.colpita1 && Find("Ball").rigidbody.velocity.z < 0);
		Host.Frames(30);
		Assert.True(Find("AI").transform.position.x > 1945.5f);
	}

	[Fact]
	public void TopspinPullsTheBallDownOnlyWhileItsGravityIsOn()
	{
		Load("Tennis Single Serve1p");
		var ball = Find("Ball").rigidbody;
		// With effetto 0.8, one frame with gravity on should add 0.8 of -9.81 over a 1/60 step,
		// about -0.1308. With gravity off, y stays 0.
		Effetto.effetto = 0.8f;
		ball.useGravity = false;
		Host.Frame();
		Assert.Equal(0, ball.velocity.y);
		ball.useGravity = true;
		Host.Frame();
		Assert.Equal(-9.81f * 0.8f / 60, ball.velocity.y, 4);
	}

	[Fact]
	public void Player1WinningTheMatchInATourSavesTheNextRoundAndServesNoMore()
	{
		// Round 2 is set before loading, so the win saves round 3 in PlayerPrefs.
		Round.turno = 2;
		Load("Tennis Single Serve1p");
		// Two games already won plus this game's point give player 1 the set within two frames.
		Score.game11 = 2;
		Dentro1.counter1 = 3;
		Dentro1.rimbalzo = 2;
		Host.Frames(2);
		Assert.Equal(1, Score.setn1);
		Assert.True(Find("Scoreboard").GetComponent<Winner1>().enabled);
		Assert.False(Find("Scoreboard").GetComponent<Winner0>().enabled);
		// After 200 frames the same serve scene is loaded again and the "You win" label has been
		// drawn.
		Host.Frames(200);
		Assert.Equal("Tennis Single Serve1p", Application.loadedLevelName);
		Assert.Equal(3, PlayerPrefs.GetInt("Round"));
		Assert.Contains("You win", Host.Labels);
	}

	[Fact]
	public void TheSavedTourPicksTheVenueAndTheRoundPicksTheComputersShirt()
	{
		// Tour and round are written before Load because the scene reads them as it starts.
		PlayerPrefs.SetInt("Tour", 13);
		Round.turno = 3;
		Load("Tennis Single Serve1p");
		Assert.Equal("masters", Find("Stadium").renderer.material.mainTexture.name);
		Assert.Equal("green", Find("Male01").renderer.material.mainTexture.name);
	}
}
