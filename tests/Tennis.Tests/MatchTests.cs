/*
 * Drives the match scripts frame by frame through scenes loaded by name, feeding taps, trigger
 * entries, collisions and axis values through Host, then asserts on ball velocities, enabled
 * flags, playing animations and the game's static fields. Each test starts from Game's
 * constructor, so engine and statics are fresh, and statics a test presets (Round.turno, Onas.nr,
 * Clay.clay and others) are set before Load. Tests that loop over cases reload the scene for each,
 * and the later steps work on the last scene loaded.
 */
using UnityEngine;
using Xunit;

/// <summary>The match scripts of the first commit, in a serve scene of the example's host.</summary>
public class MatchTests : Game
{
	/// <summary>
	/// Looked up on each use, so after a reload it gives the new scene's ball.
	/// </summary>
	static Rigidbody Ball => Find("Ball").rigidbody;

	/// <summary>
	/// Two frames of a held touch, Began then Stationary, with no Ended tap to release the button.
	/// </summary>
	static void Press(string button)
	{
		Tap(button, TouchPhase.Began);
		Tap(button, TouchPhase.Stationary);
	}

	[Fact]
	public void TheAssistedServeTossesOnReleaseAndHitsByItselfHalfASecondLater()
	{
		Load("Tennis Single Serve1p");
		var player = Find("Player1");
		Assert.False(Ball.useGravity || player.collider.enabled);
		// Touch down, then release; the toss is checked one frame after the release.
		Tap("Joystick1", TouchPhase.Began);
		Tap("Joystick1");
		Host.Frame();
		Assert.Equal(new Vector3(0, 6, 0), Ball.velocity);
		Assert.True(Ball.useGravity);
		Assert.False(player.GetComponent<Charge1>().enabled);
		Assert.True(Find("Male00").animation.IsPlaying("serve1"));
		// The first entry is checked 28 frames on; the button must be enabled again within three
		// more frames, and only the second entry gives the hit.
		Enter("Player1");
		Host.Frames(28);
		Assert.False(player.collider.enabled || player.GetComponent<Charge1>().inTrigger);
		Until(() => player.GetComponent<Charge1>().enabled, 3);
		Enter("Player1");
		Host.Frame();
		// The assisted hit goes straight down the court with no sideways part and no vibration,
		// unlike the manual one below.
		Assert.Equal(new Vector3(0, 3.5f, -25), Ball.velocity);
		Assert.True(Interact.colpita1);
		Assert.False(Joystick1.pressed);
		Assert.Equal(0, Host.Vibrations);
	}

	[Fact]
	public void TheManualServeTossesOnReleaseAndIsHitWithTheButtonAimedByTheStick()
	{
		// These two statics, set before Load, are all that differs from the assisted test above,
		// and they give the manual serve.
		Onas.nr = false;
		Onv.nt = true;
		Load("Tennis Single Serve1p");
		Tap("Joystick1", TouchPhase.Began);
		Tap("Joystick1");
		Host.Frame();
		Assert.Equal(new Vector3(0, 6, 0), Ball.velocity);
		Assert.True(Find("Player1").collider.enabled && Find("Player1").GetComponent<Charge1>().enabled);
		Enter("Player1");
		Vector2 centre = Find("SingleJoystick").guiTexture.pixelInset.center;
		// A second touch held 30 pixels right of the stick's centre, sent with the button in the
		// same frames; it changes only x, to -4.5, and adds one vibration.
		Touch aim = new Touch(TouchPhase.Moved, new Vector2(centre.x + 30, centre.y));
		Host.Frame(aim, Host.Tap(Find("Joystick1"), TouchPhase.Began));
		Host.Frame(aim, Host.Tap(Find("Joystick1"), TouchPhase.Stationary));
		Assert.Equal(new Vector3(-4.5f, 3.5f, -25), Ball.velocity);
		Assert.Equal(1, Host.Vibrations);
		Host.Frames(40);
		Assert.False(Find("Player1").GetComponent<Servizio>().enabled);
	}

	[Fact]
	public void TheComputerChasesFasterInLaterRoundsAndInDepthAfterABounce()
	{
		// The AI starts at x 1945 with the ball at 1950: it gains 5/60 a frame in round 1 and 9/60
		// (5 × 1.8 / 60) in round 5, and z stays 2150 until a bounce.
		foreach (var (round, step) in new[] { (1, 5 / 60f), (5, 5 * 1.8f / 60) })
		{
			Round.turno = round;
			Load("Tennis Single Serve1p");
			Servizio.prima = false;
			Interact.colpita1 = true;
			Find("Ball").transform.position = new Vector3(1950, 75, 2160);
			Host.Frame();
			Assert.Equal(1945 + step, Find("AI").transform.position.x, 3);
			Assert.Equal(2150, Find("AI").transform.position.z);
		}
		// Works on the round 5 scene left by the loop; a bounce lets the AI move deeper than 2150.
		Dentro1.rimbalzo = 1;
		Host.Frame();
		Assert.True(Find("AI").transform.position.z > 2150);
		Assert.True(Find("Male01").animation.IsPlaying("forehand1") || Find("Male01").animation.IsPlaying("backhand1"));
	}

	[Fact]
	public void TheComputerReturnsWithPowerByRoundAndHandsTheShotToThePlayer()
	{
		// Each case is round, shot height and the range for powerAI; z is 19 plus the power, so a
		// power of 2 gives z 21.
		foreach (var (round, height, low, high) in new[] { (1, 5.2f, 2, 3), (3, 5f, 4, 5) })
		{
			Round.turno = round;
			Load("Tennis Single Serve1p");
			Interact.colpita1 = true;
			Dentro1.rimbalzo = 1;
			Enter("AI");
			Host.Frame();
			Assert.InRange(AI.powerAI, low, high);
			Assert.Equal(new Vector3(Ball.velocity.x, height, 19 + AI.powerAI), Ball.velocity);
			Assert.InRange(Ball.velocity.x, -3.5f, 3.5f);
			Assert.InRange(Effetto.effetto, 0.2f, 0.4f);
			// After the return the shot counts as the computer's and the bounce count is cleared.
			Assert.True(Interact.colpita0 && !Interact.colpita1 && !Servizio0.serve);
			Assert.Equal(0, Dentro1.rimbalzo);
			Assert.True(Find("AI").audio.isPlaying);
		}
	}

	[Fact]
	public void TheComputerServesWithTiro1AndTiro2AfterItsToss()
	{
		Load("Tennis Single Serve0p");
		Assert.True(Find("Male01").animation.IsPlaying("serve1"));
		Assert.False(Ball.useGravity || Find("AI").collider.enabled);
		// The toss comes 30 frames in; 68 frames later the AI's collider is on for the hit.
		Host.Frames(30);
		Assert.Equal(new Vector3(0, 9, 0), Ball.velocity);
		Host.Frames(68);
		Assert.True(Find("AI").collider.enabled);
		Assert.True(Find("Male01").animation.IsPlaying("serve2"));
		Enter("AI");
		Host.Frame();
		Assert.InRange(Ball.velocity.x, -6, -1);
		Assert.Equal((2.5f, 25f, 0.8f), (Ball.velocity.y, Ball.velocity.z, Effetto.effetto));
		Assert.True(Interact.colpita0);

		// The Serve0ps scene sends the serve to the other side: x 0 to 5 instead of -6 to -1.
		Load("Tennis Single Serve0ps");
		Enter("AI");
		Host.Frame();
		Assert.InRange(Ball.velocity.x, 0, 5);
		Assert.Equal(25, Ball.velocity.z);
	}

	[Fact]
	public void HoldingTheShotButtonChargesFromTwoToFourAndReleaseClearsIt()
	{
		Load("Tennis Single Serve1p");
		var charge = Find("Player1").GetComponent<Charge1>();
		// The charge starts at 2 on the press and the player stops moving while it is held.
		Press("Joystick1");
		Assert.Equal(2, charge.chargeLevelPower);
		Assert.False(Find("Player1").GetComponent<CharacterController>().enabled);
		for (int i = 0; i < 60; i++) Tap("Joystick1", TouchPhase.Stationary);
		// 60 held frames add about 1; 90 more would reach 4.5 at that rate, so the exact 4 shows
		// the cap.
		Assert.Equal(3, charge.chargeLevelPower, 0.02f);
		for (int i = 0; i < 90; i++) Tap("Joystick1", TouchPhase.Stationary);
		Assert.Equal(4, charge.chargeLevelPower);
		Tap("Joystick1");
		Host.Frame();
		Assert.Equal(0, charge.chargeLevelPower);
	}

	[Fact]
	public void TheShotIsFlatFromFarAndSoftNearTheNet()
	{
		Load("Tennis Single Serve0p");
		Enter("Player1");
		Host.Frame();
		// At the scene's starting spot the shot is 0.3 spin, force -17 and height 5; moved to z
		// 2168 it becomes 0.8, -9 and 6.
		Assert.Equal((0.3f, -17, 5), (Effetto.effetto, Charge1.shotforce, Charge1.shothigh));
		Find("Player1").transform.position = new Vector3(1945, 75, 2168);
		Host.Frame();
		Assert.Equal((0.8f, -9, 6), (Effetto.effetto, Charge1.shotforce, Charge1.shothigh));
	}

	[Fact]
	public void AutoRunChasesTheComputersShotAndThenGoesBackToPlace()
	{
		// Set before Load, this static turns on the auto run tested here.
		Onar.nq = true;
		Load("Tennis Single Serve1p");
		Servizio0.prima = false;
		Interact.colpita0 = true;
		Find("Ball").transform.position = new Vector3(1950, 75, 2160);
		Host.Frame();
		// The player gains 9/60 (5 × 1.8 / 60) along x toward the ball at 1950, as the round 5 AI
		// does.
		Assert.Equal(1945 + 5 * 1.8f / 60, Find("Player1").transform.position.x, 3);
		Assert.True(Find("Male00").animation.IsPlaying("run"));
		Interact.colpita0 = false;
		Interact.colpita1 = true;
		// Once the shot is the player's and Cube1 has moved, the next frame must not carry the
		// player past x 1945.1.
		Find("Cube1").transform.position = new Vector3(1940, 75, 2179);
		Host.Frame();
		Assert.True(Find("Player1").transform.position.x < 1945.1f);
	}

	[Fact]
	public void TheNetStopsTheBallAndSwitchesThePlayersCollidersOffInAServeScene()
	{
		Load("Tennis Single Serve1ps");
		// Both colliders are forced on first, so that the check that the net turns them off means
		// something.
		Find("AI").collider.enabled = Find("Player1").collider.enabled = true;
		Ball.velocity = new Vector3(0, 1, -20);
		Host.Collide(Find("Net"), Find("Ball").collider);
		Assert.Equal(Vector3.zero, Ball.velocity);
		Assert.False(Find("AI").collider.enabled || Find("Player1").collider.enabled);
	}

	[Fact]
	public void PauseSwitchesBetweenTheFirstPersonAndTheBehindView()
	{
		Load("Tennis Single Serve1p");
		// The tagged objects and the Pause button are made after Load, and a frame is run so their
		// scripts start.
		foreach (string tag in new[] { "polysurface", "vincent" }) Scenes.Obj(tag, tag, Vector3.zero);
		Scenes.Gui("Pause", true, typeof(Pause));
		Host.Frame();
		Transform camera = Find("Main Camera").transform;
		Assert.Equal(new Vector3(0, 0.6f, 0), camera.localPosition);
		// In the first-person view the camera sits at (0, 0.6, 0) and vincent is on layer 1; each
		// Pause tap swaps the view and the layers.
		Assert.Equal(1, Find("vincent").layer);
		Tap("Pause");
		Assert.False(Find("Player1").GetComponent<Look>().enabled);
		Assert.Equal(new Vector3(0, 3, -4.1f), camera.localPosition);
		Assert.Equal(0, Find("Male00").layer);
		Tap("Pause");
		Assert.True(Find("Player1").GetComponent<Look>().enabled);
		Assert.Equal(1, Find("polysurface").layer);
	}

	[Fact]
	public void BackResetsTheMatchAndLoadsTheMenu()
	{
		Load("Tennis Single Serve1p");
		Scenes.Gui("Back", true, typeof(Back));
		(Score.punto1, Score.game21, Score.setn0, Score.set01, Score.set02, Score.onservice) = ("40", 2, 1, false, true, false);
		(Dentro0.counter0, Exhibition.exhibition) = (3, true);
		Host.Frame();
		Tap("Back");
		Assert.Equal("Tennis Menu", Application.loadedLevelName);
		Assert.Equal(("00", 0, 0, true, false, true), (Score.punto1, Score.game21, Score.setn0, Score.set01, Score.set02, Score.onservice));
		Assert.Equal((0, false), (Dentro0.counter0, Exhibition.exhibition));
	}

	[Fact]
	public void LookTurnsTowardItsTargetAndLook1OnlyInYaw()
	{
		var target = Scenes.Obj("Target", "Untagged", new Vector3(10, 5, 0));
		var look = Scenes.Obj("Look", "Untagged", Vector3.zero).AddComponent<Look>();
		var look1 = Scenes.Obj("Look1", "Untagged", Vector3.zero).AddComponent<Look1>();
		look.target = look1.target = target;
		Host.Frame();
		// After one frame the view has barely turned, so the turn is gradual, not a snap.
		Assert.True((look.transform.rotation * Vector3.forward).x < 0.2f);
		Host.Frames(600);
		// Compared as two-decimal text to absorb float drift; Look1 ignores the target's height 5
		// and faces along +x.
		Assert.Equal(new Vector3(10, 5, 0).normalized.ToString(), (look.transform.rotation * Vector3.forward).ToString());
		Assert.Equal(new Vector3(1, 0, 0).ToString(), (look1.transform.rotation * Vector3.forward).ToString());
	}

	[Fact]
	public void CharacterMoveFollowsTheKeyboardAxesWhileItsControllerIsOn()
	{
		var mover = Scenes.Obj("Mover", "Untagged", Vector3.zero, typeof(CharacterController), typeof(CharacterMove));
		Host.Axis("Horizontal", 1);
		Host.Axis("Vertical", -1);
		Host.Frames(60);
		// 60 frames at axes 1 and -1 give 6 and -6, 0.1 a frame; with the controller off the
		// position holds.
		Assert.Equal(new Vector3(6, 0, -6).ToString(), mover.transform.position.ToString());
		mover.GetComponent<CharacterController>().enabled = false;
		Host.Frames(10);
		Assert.Equal(new Vector3(6, 0, -6).ToString(), mover.transform.position.ToString());
	}

	[Fact]
	public void TheNameButtonOpensAKeyboardAndFollowsTheTyping()
	{
		Scenes.Obj("Name", "Untagged", Vector3.zero, typeof(Keyboard));
		Host.Frame();
		// No keyboard opens until the click on the Name button.
		Assert.Null(Host.Keyboard);
		Host.Click(new Vector2(250, 420));
		Host.Type("Ann");
		Host.Frame();
		Assert.Equal("Ann", Keyboard.playerName0);
	}

	[Fact]
	public void TheShotButtonsArePlacedFromTheScreenSize()
	{
		var right = Scenes.Gui("Right", true, typeof(Joystick0pos));
		var left = Scenes.Gui("Left", true, typeof(Joystick0ppos));
		(Screen.width, Screen.height) = (2048, 1536);
		Host.Frame();
		Rect r = right.guiTexture.pixelInset, l = left.guiTexture.pixelInset;
		// At 2048 × 1536 the offsets are 0.67 and 0.34 of the screen (1372.16, 522.24) and the
		// left x is 0.02 of the width (40.96).
		Assert.Equal((1372.16f, 522.24f, 640f), (r.x, r.y, r.width), new Tolerance());
		Assert.Equal((40.96f, 522.24f, 319.95f), (l.x, l.y, l.height), new Tolerance());
	}

	[Fact]
	public void TheBallSoundsOnEachBounceAndTheCourtTakesTheChosenSurface()
	{
		Clay.clay = true;
		Load("Tennis Single Serve1p");
		Host.Collide(Find("Ball"), Find("Court").collider);
		Assert.True(Find("Ball").audio.isPlaying);
		Assert.Equal("clay", Find("Court").collider.material.name);
		// Changing the static mid-match swaps the court's material on the next frame.
		Materiale.material = 3;
		Host.Frame();
		Assert.Equal("hardg", Find("Court").collider.material.name);
		Assert.Equal(3, Materiale.material1);
	}

	class Tolerance : System.Collections.Generic.IEqualityComparer<(float, float, float)>
	{
		/// <summary>
		/// Each item may differ by under 0.01.
		/// </summary>
		public bool Equals((float, float, float) a, (float, float, float) b) =>
			System.Math.Abs(a.Item1 - b.Item1) < 0.01f && System.Math.Abs(a.Item2 - b.Item2) < 0.01f && System.Math.Abs(a.Item3 - b.Item3) < 0.01f;
		/// <summary>
		/// Every tuple hashes alike, so Equals alone decides.
		/// </summary>
		public int GetHashCode((float, float, float) v) => 0;
	}
}
