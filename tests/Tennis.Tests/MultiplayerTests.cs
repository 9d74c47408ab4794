/*
 * Plays one peer of a two-player match per test, against the connection scene and four serve
 * scenes the constructor registers. Hosting and Joining bring a test to the first serve; the other
 * peer's actions are faked by sending Unity network callbacks with SendMessage or by running an
 * RpcCall with Host.Run on a chosen NetworkView. Outgoing RPCs collect in Host.Sent, and Sent
 * fetches the latest one of a name, so tests read the arguments, mode and buffering the scripts
 * picked. Joysticks are driven with Press and Tap, contacts with Host.Trigger and time with Frames
 * or Until, while scores and hit flags are read and set through static fields.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The two-player scripts behind the demo gate, one process a peer: each test plays one side, and runs
/// what the other side would send on a view of its own.
/// </summary>
public class MultiplayerTests : Game
{
	/// <summary>
	/// Screen points that Host.Click uses on the connection screen's server, client and port
	/// controls.
	/// </summary>
	static readonly Vector2 ServerButton = new Vector2(50, 40), ClientButton = new Vector2(50, 100), PortButton = new Vector2(50, 220);

	/// <summary>
	/// Registered per test instance, so each Load builds the scene afresh; all four serve scenes
	/// share one layout under different names.
	/// </summary>
	public MultiplayerTests()
	{
		Host.RegisterScene("Tennis Connection", () =>
		{
			// Connect gets both player prefabs and the ball prefab that it instantiates on the
			// network.
			var connect = Scenes.Obj("Connect", "Untagged", Vector3.zero).AddComponent<Connect>();
			connect.playerPrefab0 = Prefab("Player0m", typeof(Charge0m), typeof(Servizio0m)).transform;
			connect.playerPrefab1 = Prefab("Player1m", typeof(Charge1m), typeof(Servizio1m)).transform;
			connect.ball = Prefab("Ball", typeof(Rigidbody), typeof(Interactm), typeof(Effetto)).transform;
			Scenes.Gui("Choose", false);
			// Each court button is named by trimming the trailing 1 from its script type (Grass1
			// gives Grass, Hardb1 gives Hardb) and starts disabled at half alpha.
			foreach (Type court in new[] { typeof(Grass1), typeof(Clay1), typeof(Hardb1), typeof(Hardg1) })
				Scenes.Gui(court.Name.TrimEnd('1'), false, court).guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		});
		foreach (string serve in new[] { "Serve1p", "Serve1ps", "Serve0p", "Serve0ps" })
			Host.RegisterScene("Tennis Multi " + serve, () =>
			{
				Scenes.Obj("Male00", "Male00", Vector3.zero, typeof(Animation));
				Scenes.Obj("Male01", "Male01", Vector3.zero, typeof(Animation));
				Scenes.Obj("Net", "Net Colliderm", new Vector3(1945, 75, 2163.5f), typeof(Collider), typeof(Netcolliderm), typeof(Collide));
				foreach (Type zone in new[] { typeof(Dentro0m), typeof(Dentro1m), typeof(DentroSm) })
					Scenes.Obj(zone.Name, "Untagged", Vector3.zero, typeof(Collider), typeof(NetworkView), zone);
				var board = Scenes.Obj("Scoreboard", "Untagged", Vector3.zero, typeof(Winnerm0), typeof(Winnerm1), typeof(Scorem));
				// Both winner components start disabled so the end-of-match test can see one get
				// enabled.
				board.GetComponent<Winnerm0>().enabled = board.GetComponent<Winnerm1>().enabled = false;
				Scenes.Gui("SingleJoystick", true, typeof(JoystickCircle0m), typeof(JoystickCircle1m));
				Scenes.Gui("Joystick1pm", true, typeof(Joystick1pm));
				Scenes.Gui("Joystick0pm", true, typeof(Joystick0pm));
				Scenes.Gui("Back", true, typeof(Backm));
			});
	}

	/// <summary>A prefab: an asset, not in play, tagged as its clones are found.</summary>
	static GameObject Prefab(string name, params Type[] scripts)
	{
		// Every prefab carries the shared network components; it is set inactive and kept across
		// loads so it survives the scene changes a match makes.
		var prefab = Scenes.Obj(name, name + "(Clone)", Vector3.zero, typeof(SphereCollider), typeof(CharacterController), typeof(AudioSource), typeof(NetworkView), typeof(Lookmulti));
		foreach (Type script in scripts) prefab.AddComponent(script);
		prefab.active = false;
		UnityEngine.Object.DontDestroyOnLoad(prefab);
		return prefab;
	}

	/// <summary>
	/// Looked up on each use, since every scene load replaces the objects.
	/// </summary>
	static Connect Connect => Find("Connect").GetComponent<Connect>();
	static GameObject Ball => Find("Ball(Clone)");
	/// <summary>
	/// Last with a predicate throws if no RPC of that name has been sent, which fails the test.
	/// </summary>
	static RpcCall Sent(string name) => Host.Sent.Last(c => c.name == name);

	/// <summary>
	/// A touch that begins and is held for a frame, as a joystick press.
	/// </summary>
	static void Press(string button)
	{
		Tap(button, TouchPhase.Began);
		Tap(button, TouchPhase.Stationary);
	}

	/// <summary>The host's side up to the first serve: the client has joined.</summary>
	static void Hosting()
	{
		Load("Tennis Connection");
		// OnPlayerConnected is sent by hand as if a client had joined; one frame lets the host
		// spawn its player and ball.
		Network.InitializeServer(1, 25000, false);
		Connect.SendMessage("OnPlayerConnected", Network.player);
		Host.Frame();
	}

	/// <summary>The joining side up to the first serve, with the host's ball replicated.</summary>
	static void Joining()
	{
		Load("Tennis Connection");
		// After the connect callback the host's ball is instantiated here as the replicated copy
		// the client would receive.
		Network.Connect(new HostData());
		Find("Connect").SendMessage("OnConnectedToServer");
		Network.Instantiate(Connect.ball, Vector3.zero, Quaternion.identity, 0);
		Host.Frame();
	}

	[Fact]
	public void ACourtTapStartsTheServerOnTheTypedPortListedUnderTheGamesName()
	{
		Load("Tennis Connection");
		// The typed port is stored only after a frame; the server button then enables the court
		// buttons.
		Host.Click(PortButton);
		Host.Type("26000");
		Host.Frame();
		Assert.Equal("26000", Connect.connectPort);
		Host.Click(ServerButton);
		Assert.True(Find("Grass").guiTexture.enabled);
		Tap("Grass");
		// A court tap starts the server and loads the next connection scene within 5 frames,
		// listed with the typed port.
		Until(() => Application.loadedLevelName == "Tennis Connection 1", 5);
		Assert.True(Network.isServer);
		Assert.True(Grass.grass);
		MasterServer.RequestHostList("First Person Tennis");
		Assert.Equal(26000, MasterServer.PollHostList().Single().port);
	}

	[Fact]
	public void APortThatIsNoNumberStartsNoServer()
	{
		// A non-numeric port leaves the scene, server state and host list unchanged.
		Load("Tennis Connection");
		Host.Click(PortButton);
		Host.Type("port");
		Host.Frame();
		Host.Click(ServerButton);
		Tap("Clay");
		Host.Frames(5);
		Assert.Equal("Tennis Connection", Application.loadedLevelName);
		Assert.False(Network.isServer);
		MasterServer.RequestHostList("First Person Tennis");
		Assert.Empty(MasterServer.PollHostList());
	}

	[Fact]
	public void TheClientJoinsTheListedHostAndIsPlacedForEachServe()
	{
		Load("Tennis Connection");
		// The first click finds no listed host and does not connect; after one is registered the
		// same click connects.
		Host.Click(ClientButton);
		Assert.False(Network.isClient);
		MasterServer.RegisterHost("First Person Tennis", "ServerName", "ServerDescription");
		Host.Click(ClientButton);
		Assert.True(Network.isClient);
		Find("Connect").SendMessage("OnConnectedToServer");
		Host.Frame();
		Assert.Equal("Tennis Multi Serve1p", Application.loadedLevelName);
		Network.Instantiate(Connect.ball, Vector3.zero, Quaternion.identity, 0);
		Host.Frame();
		var player = Find("Player0m(Clone)");
		// The guest waits at this point with its serve script off; after level 9 loads it moves,
		// Servizio0m is enabled and its collider is turned off.
		Assert.Equal(new Vector3(1948.088f, 75, 2150.819f), player.transform.position);
		Assert.False(player.GetComponent<Servizio0m>().enabled);
		Application.LoadLevel(9);
		Host.Frame();
		Assert.Equal(new Vector3(1946.142f, 75, 2148.819f), player.transform.position);
		Assert.True(player.GetComponent<Servizio0m>().enabled);
		Assert.False(player.collider.enabled);
	}

	[Fact]
	public void TheHostSpawnsTheBallAndItsPlayerAndTossesAndServesFromItsSide()
	{
		Hosting();
		Assert.Equal("Tennis Multi Serve1p", Application.loadedLevelName);
		var player = Find("Player1m(Clone)");
		Assert.Equal(new Vector3(1943.674f, 75, 2176.983f), player.transform.position);
		Assert.Equal(new Vector3(1943.674f, 74.89603f, 2175.4f), Ball.transform.position);
		Assert.False(player.GetComponent<Charge1m>().enabled);
		// Press then Tap tosses the ball: straight up at 6, posball 3, and only now are Charge1m
		// and the player's collider enabled.
		Press("Joystick1pm");
		Tap("Joystick1pm");
		Host.Frame();
		Assert.Equal(new Vector3(0, 6, 0), Ball.rigidbody.velocity);
		Assert.Equal(3, Effetto.posball);
		Assert.True(player.GetComponent<Charge1m>().enabled && player.collider.enabled);
		// With the ball in the trigger, a second press serves at (0, 3.5, -25), towards negative
		// z, and sets colpita1; the Hitsound RPC is buffered.
		Host.Trigger(player, Ball.collider);
		Press("Joystick1pm");
		Assert.Equal(new Vector3(0, 3.5f, -25), Ball.rigidbody.velocity);
		Assert.True(Effetto.colpita1 && !Effetto.colpita0);
		Assert.True(Sent("Hitsound").buffered);
		// The flag is cleared first so that running Colpita1true alone is shown to set it.
		Effetto.colpita1 = false;
		Host.Run(Sent("Colpita1true"), player.networkView);
		Assert.True(Effetto.colpita1);
	}

	[Fact]
	public void TheClientServesAndShootsThroughRpcsThatTheHostRuns()
	{
		Joining();
		Application.LoadLevel(9);
		Host.Frame();
		var player = Find("Player0m(Clone)");
		// The client's toss only sets Servizio0m.up and sends Serve; the ball moves once the host
		// runs that RPC.
		Press("Joystick0pm");
		Tap("Joystick0pm");
		Host.Frame();
		Assert.True(Servizio0m.up);
		Host.Run(Sent("Serve"), player.networkView);
		Assert.Equal(new Vector3(0, 6, 0), Ball.rigidbody.velocity);
		Assert.True(Ball.rigidbody.useGravity);
		Host.Trigger(player, Ball.collider);
		Press("Joystick0pm");
		// The client's serve goes out as a Shootserve argument mirrored to positive z.
		Assert.Equal(new Vector3(0, 3.5f, 25), (Vector3)Sent("Shootserve").args[0]);
		Assert.True(Effetto.colpita0);
		Tap("Joystick0pm");
		Host.Frames(40);

		// Flags are set as if the host hit last; the ball sits 5 ahead during a 30-frame hold,
		// then 0.5 ahead at release, and the shot comes out at y 5, effect 0.3 and z 26 after
		// rounding to three decimals.
		Effetto.colpita0 = false;
		Effetto.colpita1 = true;
		Ball.transform.position = player.transform.position + new Vector3(1, 0, 5);
		Press("Joystick0pm");
		Host.Frames(30, Host.Tap(Find("Joystick0pm"), TouchPhase.Stationary));
		Ball.transform.position = player.transform.position + new Vector3(1, 0, 0.5f);
		Tap("Joystick0pm", TouchPhase.Stationary);
		var shot = (Vector3)Sent("Shootgeneral").args[0];
		Assert.Equal((5, 0.3f, 26f), (shot.y, (float)Sent("Shooteffetto").args[0], MathF.Round(shot.z, 3)));
		// Running Shootgeneral applies exactly the sent velocity and moves the hit flag to the
		// client.
		Host.Run(Sent("Shootgeneral"), player.networkView);
		Assert.Equal(shot, Ball.rigidbody.velocity);
		Assert.True(Effetto.colpita0 && !Effetto.colpita1);

		// A second ball receives the first ball's position through Interactm's synced state.
		var copy = (GameObject)Network.Instantiate(Connect.ball.gameObject, Vector3.zero, Quaternion.identity, 0);
		Host.Sync(Ball.GetComponent<Interactm>(), copy.GetComponent<Interactm>());
		Assert.Equal(Ball.transform.position, copy.transform.position);
	}

	[Fact]
	public void TheHostCountsAPointSendsItAndLoadsTheNextServeOnBothSidesWhereTheNextPointNeedsTwoNewBounces()
	{
		Hosting();
		// The first Dentro1m trigger scores nothing; the second makes counter1 1 two frames later.
		Host.Trigger(Find("Dentro1m"), Ball.collider);
		Host.Frame();
		Assert.Equal(0, Dentro1m.counter1);
		Host.Trigger(Find("Dentro1m"), Ball.collider);
		Host.Frames(2);
		Assert.Equal(1, Dentro1m.counter1);
		Assert.Equal("15", Scorem.punto1);
		// The host sends the score as (0, 1), buffers stop and turns its player's collider off.
		Assert.Equal(new object[] { 0, 1 }, Sent("scoretable").args);
		Assert.True(Sent("stop").buffered);
		Assert.False(Find("Player1m(Clone)").collider.enabled);
		// Within 130 frames the next serve is sent AllBuffered and loaded; 150 frames later
		// counter1 is still 1, so the point counted once.
		Until(() => Application.loadedLevelName != "Tennis Multi Serve1p", 130);
		Assert.Equal(("Tennis Multi Serve1ps", RPCMode.AllBuffered), ((string)Sent("nextserve").args[0], Sent("nextserve").mode));
		Assert.Equal(new Vector3(1946.18f, 75, 2176.983f), Find("Player1m(Clone)").transform.position);
		Host.Frames(150);
		Assert.Equal(("Tennis Multi Serve1ps", 1), (Application.loadedLevelName, Dentro1m.counter1));
		// The next point again needs two triggers, taking the score to 30.
		Host.Trigger(Find("Dentro1m"), Ball.collider);
		Host.Frame();
		Assert.Equal(1, Dentro1m.counter1);
		Host.Trigger(Find("Dentro1m"), Ball.collider);
		Host.Frames(2);
		Assert.Equal(("30", 2), (Scorem.punto1, Dentro1m.counter1));
	}

	[Fact]
	public void TheHostReturnsTheGuestsServeOnceItLandsInTheServiceBox()
	{
		Hosting();
		// A guest player is spawned on the host and its serve run on that player's view, as if the
		// client had served.
		var guest = (GameObject)Network.Instantiate(Connect.playerPrefab0.gameObject, Vector3.zero, Quaternion.identity, 0);
		Application.LoadLevel(9);
		Host.Frame();
		var player = Find("Player1m(Clone)");
		Host.Run(new RpcCall { name = "Shootserve", args = new object[] { new Vector3(0, 3.5f, 25) } }, guest.networkView);
		Ball.transform.position = player.transform.position + new Vector3(1, 0, 0.5f);
		// Before the ball lands in the service box a contact does not put it in reach; the
		// DentroSm trigger re-enables both colliders and clears Servizio1m.prima.
		Host.Trigger(player, Ball.collider);
		Assert.False(player.GetComponent<Charge1m>().inTrigger);
		Host.Trigger(Find("DentroSm"), Ball.collider);
		Assert.True(player.collider.enabled && guest.collider.enabled && !Servizio1m.prima);
		Host.Trigger(player, Ball.collider);
		Ball.transform.position = player.transform.position + new Vector3(1, 0, -5);
		Press("Joystick1pm");
		// During the 31-frame hold the CharacterController is off; the release returns the ball at
		// -18 in z.
		Host.Frames(31, Host.Tap(Find("Joystick1pm"), TouchPhase.Stationary));
		Assert.False(player.GetComponent<CharacterController>().enabled);
		Ball.transform.position = player.transform.position + new Vector3(1, 0, 0.5f);
		Tap("Joystick1pm", TouchPhase.Stationary);
		Assert.Equal(-18, MathF.Round(Ball.rigidbody.velocity.z, 3));
		Assert.True(Effetto.colpita1 && !Effetto.colpita0);
	}

	[Fact]
	public void TheClientTakesTheHostsCountersAndNextServe()
	{
		// The client's own zone triggers leave counter1 at 0; the score and next serve come only
		// from the host's scoretable and nextserve RPCs.
		Joining();
		Host.Trigger(Find("Dentro1m"), Ball.collider);
		Host.Trigger(Find("Dentro1m"), Ball.collider);
		Host.Frame();
		Assert.Equal(0, Dentro1m.counter1);
		Host.Run(new RpcCall { name = "scoretable", args = new object[] { 2, 1 } }, Ball.networkView);
		Host.Frame();
		Assert.Equal(("30", "15"), (Scorem.punto0, Scorem.punto1));
		Host.Run(new RpcCall { name = "nextserve", args = new object[] { "Tennis Multi Serve1ps" } }, Find("Dentro1m").networkView);
		Host.Frame();
		Assert.Equal("Tennis Multi Serve1ps", Application.loadedLevelName);
		Assert.Equal(new Vector3(1942.009f, 75, 2150.819f), Find("Player0m(Clone)").transform.position);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void TheMatchWinnerIsShownAndEachPeerClosesTheSessionAndGoesBackToTheConnectionScreen(bool hosting)
	{
		// Both sides show the host's win within 3 frames, stay in the serve scene for 330 more and
		// reach level 3, the connection scene, within 20.
		if (hosting) Hosting(); else Joining();
		Scorem.game11 = 3;
		Host.Frames(3);
		Assert.True(Find("Scoreboard").GetComponent<Winnerm1>().enabled);
		Assert.Contains("Host wins", Host.Labels);
		Host.Frames(330);
		Assert.Equal("Tennis Multi Serve1p", Application.loadedLevelName);
		Until(() => Application.loadedLevel == 3, 20);
		Assert.Equal("Tennis Connection", Application.loadedLevelName);
		Host.Frames(10);
		// After the reset the peer is disconnected, no player or ball remains, just one Connect
		// exists, and every static score field is back to its start value, with set01 on.
		Assert.Equal(NetworkPeerType.Disconnected, Network.peerType);
		Assert.Null(Find("Player1m(Clone)") ?? Find("Player0m(Clone)") ?? Ball);
		Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(Connect)));
		Assert.Equal(("00", "00"), (Scorem.punto0, Scorem.punto1));
		Assert.All(new[] { Scorem.game10, Scorem.game11, Scorem.game20, Scorem.game21, Scorem.game30, Scorem.game31, Scorem.setn0, Scorem.setn1 }, n => Assert.Equal(0, n));
		Assert.True(Scorem.set01 && !Scorem.set02 && !Scorem.set03 && !Scorem.tiebreak);
	}

	[Fact]
	public void AClientThatTookTheHostsBufferedLevelLoadSendsNoneOfItsOwn()
	{
		// The client runs the host's buffered LoadLevel and must not send a LoadLevel RPC of its
		// own.
		var loader = Scenes.Obj("Loader", "Untagged", Vector3.zero, typeof(NetworkView), typeof(NetworkLevelLoad));
		loader.GetComponent<NetworkLevelLoad>().levelName = "Tennis Connection";
		Host.Frame();
		Network.Connect(new HostData());
		Host.Run(new RpcCall { name = "LoadLevel", args = new object[] { "Tennis Connection", 1 } }, loader.networkView);
		Host.Frames(3);
		Assert.Equal("Tennis Connection", Application.loadedLevelName);
		Assert.DoesNotContain(Host.Sent, c => c.name == "LoadLevel");
	}

	[Fact]
	public void LeavingTheMatchDisconnectsAndClearsItsObjects()
	{
		Hosting();
		// Back disconnects, clears players, ball and Connect, and returns to the menu; a
		// disconnect message to the net object does the same.
		Tap("Back");
		Assert.Equal("Tennis Menu", Application.loadedLevelName);
		Assert.False(Network.isServer);
		Assert.Null(Find("Player1m(Clone)") ?? Ball ?? Find("Connect"));

		Hosting();
		Find("Net").SendMessage("OnPlayerDisconnected", Network.player);
		Host.Frame();
		Assert.Equal("Tennis Menu", Application.loadedLevelName);
		Assert.Null(Find("Player1m(Clone)") ?? Ball ?? Find("Connect"));

		Hosting();
		Ball.GetComponent<Interactm>().st();
		// A disconnect seen by AvatarControl removes the player and ball, and none of the RPCs
		// sent along the way is buffered.
		var avatar = Scenes.Obj("Avatars", "Untagged", Vector3.zero).AddComponent<AvatarControl>();
		avatar.SendMessage("OnPlayerDisconnected", Network.player);
		Host.Frame();
		Assert.Null(Find("Player1m(Clone)") ?? Ball);
		Assert.DoesNotContain(Host.Sent, c => c.buffered);
	}
}
