/*
 * Tests the touch sticks on bare objects, except the last test, which loads the receiving scene to
 * check the shot the stick aims. Player and Scenes.Gui build the objects, and On turns a pixel
 * offset from a stick's centre into a touch. Host.Frame then feeds those touches to the components
 * for one frame.
 */
using UnityEngine;
using Xunit;

/// <summary>The movement sticks, the sample stick under the racket swing, and the shot aimed by the stick.</summary>
public class StickTests : Game
{
	static GameObject Player(string tag)
	{
		var player = Scenes.Obj(tag, tag, Vector3.zero, typeof(CharacterController));
		// Turned 180 degrees about y, so a positive stick x moves the player toward negative world
		// x, as the -0.05 assertion shows.
		player.transform.rotation = Quaternion.Euler(0, 180, 0);
		return player;
	}

	static Touch On(GameObject stick, float dx, float dy, TouchPhase phase = TouchPhase.Moved)
	{
		// Offsets are measured from the centre of the stick's pixel inset, so they do not depend
		// on where the stick sits on screen.
		Vector2 centre = stick.guiTexture.pixelInset.center;
		return new Touch(phase, new Vector2(centre.x + dx, centre.y + dy));
	}

	[Fact]
	public void TheStickGivesTheTouchOffsetAndMovesPlayer1SidewaysWhileItsControllerIsOn()
	{
		var player = Player("Player1");
		var stick = Scenes.Gui("SingleJoystick", true, typeof(JoystickCircle));
		Host.Frame(On(stick, 30, -15));
		// An offset of 30 giving 0.5 and -15 giving -0.25 means the output is the offset divided
		// by 60 pixels.
		Assert.Equal(0.5f, JoystickCircle.outputXY.x, 4);
		Assert.Equal(-0.25f, JoystickCircle.outputXY.y, 4);
		Assert.Equal(-0.05f, player.transform.position.x, 4);
		// (59, 27) lies about 64.9 pixels from the centre, past 60, so the output is clamped to
		// length 1.
		Host.Frame(On(stick, 59, 27));
		Assert.Equal(1, JoystickCircle.outputXY.magnitude, 4);
		// With the controller disabled, the stick still reads but the player stays put.
		player.GetComponent<CharacterController>().enabled = false;
		Vector3 before = player.transform.position;
		Host.Frame(On(stick, 30, 0));
		Assert.Equal(before, player.transform.position);
		Host.Frame(On(stick, 30, 0, TouchPhase.Ended));
		Assert.Equal(0, JoystickCircle.outputXY.magnitude);
	}

	[Fact]
	public void EachPeersStickMovesOnlyItsOwnPlayer()
	{
		var host = Player("Player1m(Clone)");
		var guest = Player("Player0m(Clone)");
		var stick = Scenes.Gui("SingleJoystick", true, typeof(JoystickCircle0m), typeof(JoystickCircle1m));
		Network.InitializeServer(1, 25000, false);
		// As server, -60 gives -1 on both stick classes, yet only the host player moves, by 0.1.
		// As client, the next frame moves only the guest, leaving the host at 0.1.
		Host.Frame(On(stick, -60, 0));
		Assert.Equal(-1, JoystickCircle1m.outputXY.x);
		Assert.Equal(-1, JoystickCircle0m.outputXY.x);
		Assert.Equal(0.1f, host.transform.position.x, 4);
		Assert.Equal(0, guest.transform.position.x);
		Network.Disconnect();
		Network.Connect(new HostData());
		Host.Frame(On(stick, -60, 0));
		Assert.Equal(0.1f, host.transform.position.x, 4);
		Assert.Equal(0.1f, guest.transform.position.x, 4);
	}

	[Fact]
	public void TheRacketSwingsToTheSampleSticksSideWhileAChargedShotIsHeld()
	{
		var racket = Scenes.Obj("Tennis racket", "Untagged", Vector3.zero, typeof(Animation));
		var pad = Scenes.Gui("Joystick", true, typeof(Joystick));
		var shot = Scenes.Gui("Joystick1", true, typeof(Joystick1));
		Scenes.Obj("Swing", "Untagged", Vector3.zero).AddComponent<Animations>().moveTouchPad = pad.GetComponent<Joystick>();
		Host.Frame(On(pad, 30, 0));
		Assert.True(racket.animation.IsPlaying("Steps"));
		Assert.False(racket.animation.IsPlaying("Left"));
		// With tiro set and a held Joystick1 touch, the swing switches to Left or Right by the
		// sample stick's x, while Steps keeps playing.
		Charge1.tiro = true;
		Host.Frame(On(pad, 30, 0), Host.Tap(shot, TouchPhase.Stationary));
		Assert.True(racket.animation.IsPlaying("Left"));
		Host.Frame(On(pad, -30, 0), Host.Tap(shot, TouchPhase.Stationary));
		Assert.True(racket.animation.IsPlaying("Right"));
		Assert.True(racket.animation.IsPlaying("Steps"));
	}

	[Fact]
	public void PullingTheStickBackGivesTheSoftTopspinShotAimedByItsX()
	{
		Load("Tennis Single Serve0p");
		Interact.colpita0 = true;
		var ball = Find("Ball");
		ball.transform.position = new Vector3(1945, 75, 2176.8f);
		Enter("Player1");
		// Without a Joystick1 touch, the racket contact leaves the ball still.
		Host.Frame(On(Find("SingleJoystick"), 30, -20));
		Assert.Equal(Vector3.zero, ball.rigidbody.velocity);
		Host.Frame(On(Find("SingleJoystick"), 30, -20), Host.Tap(Find("Joystick1"), TouchPhase.Began));
		Host.Frame(On(Find("SingleJoystick"), 30, -20), Host.Tap(Find("Joystick1"), TouchPhase.Stationary));
		Assert.Equal(0.8f, Effetto.effetto);
		Assert.Equal(-9, Charge1.shotforce);
		Assert.Equal(6, Charge1.shothigh);
		// The stick's x of 0.5 times -5.5 gives the sideways speed and shothigh 6 the rise. The z
		// adds -4 and -2 times 2 to shotforce -9, giving -17.
		Assert.Equal(new Vector3(-0.5f * 5.5f, 6, -9 - 4 - 2 * 2), ball.rigidbody.velocity);
		Assert.True(Interact.colpita1);
	}
}
