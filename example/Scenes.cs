// The host's part for the single-player path: the scenes are not written, so these builders make
// the objects that the scripts of each scene look up, with the Inspector fields filled.
using System;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Screen slot of the next button; each scene builder sets it back to 0 first, so its buttons
	/// fill the slots from the first.
	/// </summary>
	static int slot;

	public static void Register()
	{
		Host.RegisterScene("Tennis Menu", Menu);
		Host.RegisterScene("Tennis Round", Round);
		foreach (string serve in new[] { "Serve1p", "Serve1ps", "Serve0p", "Serve0ps" })
			Host.RegisterScene("Tennis Single " + serve, Serve);
	}

	/// <summary>A GUITexture button with its scripts, in a screen slot of its own, fully transparent.</summary>
	public static GameObject Gui(string name, bool enabled, params Type[] scripts)
	{
		var button = Obj(name, "Untagged", Vector3.zero);
		var texture = button.AddComponent<GUITexture>();
		texture.enabled = enabled;
		// Alpha 0 means a button waits for a fade in: Exhibition and Go take taps only at alpha
		// 0.5 or more, and Program's Visible checks the same.
		texture.color = new Color(0.5f, 0.5f, 0.5f, 0);
		// Eight slots a row, 125 px apart across and 60 down, each 120 by 55, so no two buttons
		// share a rect; slot 9, for example, gives x 10 + 1 * 125 = 135 and y 10 + 1 * 60 = 70.
		texture.pixelInset = new Rect(10 + slot % 8 * 125, 10 + slot / 8 * 60, 120, 55);
		slot++;
		foreach (Type script in scripts) button.AddComponent(script);
		return button;
	}

	public static GameObject Obj(string name, string tag, Vector3 position, params Type[] components)
	{
		// Tags matter: the Dentro zones count only colliders tagged "Ball", and JoystickCircle
		// finds its player with the tag "Player1".
		var thing = new GameObject(name) { tag = tag };
		thing.transform.position = position;
		foreach (Type component in components) thing.AddComponent(component);
		return thing;
	}

	public static void Menu()
	{
		slot = 0;
		Gui("Single", true, typeof(Menu1), typeof(AudioSource));
		Gui("Multi", true, typeof(Menu2));
		Gui("Home", true);
		Gui("Help", true, typeof(Helpopt));
		Gui("Options", true, typeof(Options));
		// Exhibition.select finds Tour, Exhibition, Game, Arrow1pl and Choose, Arrow, Grass, Clay,
		// Hardb, Hardg by name, so each must exist; the disabled ones are enabled when their fade
		// starts.
		Gui("Tour", false, typeof(Playtour));
		Gui("Exhibition", false, typeof(Exhibition));
		Gui("Game", false, typeof(Newgame));
		Gui("Arrow1pl", false, typeof(Arrow1pl));
		Gui("Choose", false);
		Gui("Arrow", false, typeof(Arrownetwork));
		Gui("Grass", false, typeof(Grass));
		Gui("Clay", false, typeof(Clay), typeof(AudioSource));
		Gui("Hardb", false, typeof(Hardb));
		Gui("Hardg", false, typeof(Hardg));
		// Go.select enables it once the court menu sets Go.fadingout.
		Gui("Go", false, typeof(Go));
		Gui("Loading", false);
		Gui("Optionsmenu", false);
		Gui("Arrowopt", false, typeof(Arrowopt));
		// Each toggle's object is named after its script type.
		foreach (Type toggle in new[] { typeof(B1), typeof(B3), typeof(Offt), typeof(Ont), typeof(Offv), typeof(Onv) })
			Gui(toggle.Name, false, toggle);
		foreach (Type toggle in new[] { typeof(Offar), typeof(Onar), typeof(Offas), typeof(Onas) })
			Gui(toggle.Name, true, toggle);
		Gui("New Game", false, typeof(Newtour));
		Gui("Continue", false, typeof(Continue));
		Gui("Game1", false);
		Gui("Arrowtour", false, typeof(Arrowtour));
		Obj("Main Camera", "MainCamera", Vector3.zero, typeof(AudioSource));
	}

	public static void Round()
	{
		slot = 0;
		for (int i = 1; i <= 5; i++) Gui("Round" + i, false);
		// The five Round labels start disabled and take no script; the Round script sits on an
		// object of its own.
		Obj("Round", "Untagged", Vector3.zero, typeof(Round));
	}

	/// <summary>A single-player serve scene: player 1 at the far end (z 2177), the computer at z 2150.</summary>
	public static void Serve()
	{
		slot = 0;
		// True for Serve0p and Serve0ps, the scenes in which the computer serves; false for
		// Serve1p and Serve1ps.
		bool computerServes = Application.loadedLevelName.Contains("0p");
		// The ball starts just in front of the server: z 2150.4 for the computer at 2150, z 2175.4
		// for player 1 at 2177.
		var ball = Obj("Ball", "Ball", computerServes ? new Vector3(1946, 74.9f, 2150.4f) : new Vector3(1945, 75.9f, 2175.4f),
			typeof(Rigidbody), typeof(SphereCollider), typeof(AudioSource), typeof(Effetto), typeof(Bounce));
		// The net sits midway between the two players, at z (2150 + 2177) / 2 = 2163.5.
		var net = Obj("Net", "Untagged", new Vector3(1945, 75, 2163.5f), typeof(Collider));
		net.AddComponent<Netcollider>().ball = ball;
		var collide = net.AddComponent<Collide1>();
		Obj("Male00", "Male00", Vector3.zero, typeof(Animation));
		var male01 = Obj("Male01", "Male01", Vector3.zero, typeof(Animation), typeof(Renderer), typeof(Maglia));
		var player = Obj("Player1", "Player1", new Vector3(1945, 75, 2177), typeof(SphereCollider), typeof(CharacterController), typeof(AudioSource));
		// The person's serve script is on only when the person serves.
		var serve = player.AddComponent<Servizio>();
		serve.ball = ball;
		serve.enabled = !computerServes;
		var charge = player.AddComponent<Charge1>();
		charge.ball = ball;
		charge.netcollider = net;
		charge.cube1 = Obj("Cube1", "Untagged", new Vector3(1945, 75, 2179));
		player.AddComponent<Look>().target = ball;
		var computer = Obj("AI", "Untagged", new Vector3(1945, 75, 2150), typeof(SphereCollider), typeof(AudioSource));
		var ai = computer.AddComponent<AI>();
		ai.target = ball;
		ai.Male01 = male01;
		ai.cube = Obj("Cube", "Untagged", new Vector3(1945, 75, 2148));
		var serve0 = computer.AddComponent<Servizio0>();
		serve0.ball = ball;
		serve0.male01 = male01;
		collide.ball = ball;
		collide.player0 = computer;
		collide.player1 = player;
		// Dentro0 lies on player 1's side of the net (2170 > 2163.5), Dentro1 on the computer's
		// side (2156); two bounces in either one give the point.
		Obj("Dentro0", "Untagged", new Vector3(1945, 75, 2170), typeof(Collider), typeof(Dentro0));
		Obj("Dentro1", "Untagged", new Vector3(1945, 75, 2156), typeof(Collider), typeof(Dentro1));
		// The service box is in the receiver's half.
		Obj("DentroS", "Untagged", new Vector3(1945, 75, computerServes ? 2168 : 2159), typeof(Collider), typeof(DentroS));
		// Both winner scripts start disabled, so their Start and OnGUI run only once Score enables
		// one; Dentro0.nextpoint checks them and then loads no next serve.
		var board = Obj("Scoreboard", "Untagged", Vector3.zero, typeof(Winner0), typeof(Winner1));
		board.GetComponent<Winner0>().enabled = false;
		board.GetComponent<Winner1>().enabled = false;
		board.AddComponent<Score>().scoreboard = board;
		// Joystick1 is the shot button that Program presses and releases for the serve.
		Gui("Joystick1", true, typeof(Joystick1));
		Gui("SingleJoystick", true, typeof(JoystickCircle));
		Obj("Stadium", "Untagged", Vector3.zero, typeof(Renderer), typeof(Tour), typeof(Stadium));
		// The court keeps one physic material for each surface, named after it.
		var court = Obj("Court", "Untagged", Vector3.zero, typeof(Collider)).AddComponent<Materiale>();
		court.grassmaterial = new PhysicMaterial { name = "grass" };
		court.claymaterial = new PhysicMaterial { name = "clay" };
		court.hardbmaterial = new PhysicMaterial { name = "hardb" };
		court.hardgmaterial = new PhysicMaterial { name = "hardg" };
		Obj("Main Camera", "MainCamera", Vector3.zero);
	}
}
