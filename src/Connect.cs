/*
 * Runs the two-player network tennis setup and keeps running across scene loads. On the connection
 * screen, the Server button only reveals the court-choice textures. The Client button asks the
 * master server for hosts and connects to each one it knows of. While the static serverstart flag
 * is true, Update starts a one-slot server, registers it and loads the next scene. When the
 * connection is made, each side spawns its own objects with Network.Instantiate and loads the
 * serve scene. OnLevelWasLoaded then reads scene indices 7 to 10 and shares state through statics
 * on Effetto, Charge0m, Charge1m, Servizio0m and Servizio1m.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Connect : MonoBehaviour
{
	public bool done;
	/// <summary>
	/// Shown on the address button and replaced by the keyboard text while that keyboard exists.
	/// </summary>
	public System.String connectToIP = "127.0.0.1";
	/// <summary>
	/// Kept as text for the keyboard and parsed into portconverted only when the server starts.
	/// </summary>
	public System.String connectPort = "25000";
	public int portconverted = 25000;
	[NonSerialized]
	public static bool Client;
	[NonSerialized]
	public static bool Server;
	public Transform playerPrefab0;
	public Transform playerPrefab1;
	public Transform ball;
	[NonSerialized]
	public static bool start;
	private iPhoneKeyboard keyboard1;
	private iPhoneKeyboard keyboard2;
	private bool refreshing;
	private HostData[] hostData;
	/// <summary>
	/// Used both to register the server and to look up hosts, so both sides must use the same
	/// string.
	/// </summary>
	private System.String gameName = "First Person Tennis";
	[NonSerialized]
	public static bool serverstart;

	public virtual void Awake()
	{
		// Passing the component keeps its GameObject alive through every LoadLevel this class
		// triggers, so later scenes still get OnLevelWasLoaded and the network callbacks here.
		DontDestroyOnLoad(this);
		Application.targetFrameRate = 60;
	}

	/// <summary>
	/// Only shows the textures; no server is started from this method.
	/// </summary>
	public virtual void Serverbutton()
	{
		(GameObject.Find("Choose").guiTexture as GUITexture).enabled = true;
		(GameObject.Find("Grass").guiTexture as GUITexture).enabled = true;
		(GameObject.Find("Clay").guiTexture as GUITexture).enabled = true;
		(GameObject.Find("Hardb").guiTexture as GUITexture).enabled = true;
		(GameObject.Find("Hardg").guiTexture as GUITexture).enabled = true;
	}

	public virtual void Clientbutton()
	{
		// RequestHostList is asynchronous, so the poll right after it returns only what earlier
		// requests already received. A first press can therefore find nothing. hostData keeps the
		// last non-empty list, because an empty poll leaves it unchanged.
		MasterServer.RequestHostList(gameName);
		if (MasterServer.PollHostList().Length > 0)
			hostData = MasterServer.PollHostList();
		if (hostData != null)
		{
			// Connect is tried on every listed host, not just the first one.
			for (int i = 0; i < hostData.Length; i++)
				Network.Connect(hostData[i]);
		}
	}

	public virtual void IPbutton()
	{
		// done tells which field is being edited: true for the address here, false for the port in
		// Portbutton.
		done = true;
		// The keyboard opens with the current address, and OnGUI copies its text back every frame.
		keyboard1 = iPhoneKeyboard.Open(connectToIP);
	}

	public virtual void Portbutton()
	{
		done = false;
		keyboard2 = iPhoneKeyboard.Open(connectPort);
	}

	/// <summary>
	/// The connection screen's buttons; the keyboards' text comes back into the fields while they are
	/// open, as Keyboard does with the player's name.
	/// </summary>
	public virtual void OnGUI()
	{
		// The buttons appear only in this scene. The keyboard copy below runs in every scene,
		// because this object persists.
		if (Application.loadedLevelName == "Tennis Connection")
		{
			if (GUI.Button(new Rect(20, 20, 200, 50), "Server"))
				Serverbutton();
			if (GUI.Button(new Rect(20, 80, 200, 50), "Client"))
				Clientbutton();
			if (GUI.Button(new Rect(20, 140, 200, 50), connectToIP))
				IPbutton();
			if (GUI.Button(new Rect(20, 200, 200, 50), connectPort))
				Portbutton();
		}
		// The keyboard references are never cleared, so their last text keeps overwriting the
		// fields every frame.
		if (keyboard1 != null)
			connectToIP = keyboard1.text;
		if (keyboard2 != null)
			connectPort = keyboard2.text;
	}

	public virtual void Update()
	{
		if (serverstart == true)
		{
			// For example, the default "25000" becomes 25000.
			portconverted = UnityBuiltins.parseInt(connectPort);
			// NAT punch-through is requested only when the machine has no public address.
			bool useNat = !Network.HavePublicAddress();
			// One connection allowed: a match is exactly one host and one joining player. A server
			// that fails to start is neither listed nor waited on.
			if (Network.InitializeServer(1, portconverted, useNat) == NetworkConnectionError.NoError)
			{
				// Registering under gameName is what lets Clientbutton's host request find this
				// server.
				MasterServer.RegisterHost(gameName, "ServerName", "ServerDescription");
				Application.LoadLevel("Tennis Connection 1");
			}
			// The flag is cleared whether or not the server started, so a failed start is not
			// retried every frame.
			serverstart = false;
		}
	}

	/// <summary>
	/// Prepares a serve by player 0. It clears both Effetto hit flags, moves Male00's serve1
	/// animation to layer 1, and stops the ball: gravity off, zero velocity, rotation reset. It
	/// turns off both players' colliders, enables Lookmulti on both, enables Charge1m and disables
	/// Charge0m. On the client it also disables Player0m's CharacterController.
	/// </summary>
	public virtual void stopmovementonserve0()
	{
		Effetto.colpita0 = false;
		Effetto.colpita1 = false;
		if (GameObject.FindWithTag("Male00") != null)
			GameObject.FindWithTag("Male00").animation["serve1"].layer = 1;
		if (GameObject.FindWithTag("Ball(Clone)") != null)
		{
			GameObject.FindWithTag("Ball(Clone)").rigidbody.useGravity = false;
			GameObject.FindWithTag("Ball(Clone)").rigidbody.velocity = Vector3.zero;
			GameObject.FindWithTag("Ball(Clone)").rigidbody.rotation = Quaternion.identity;
		}
		if (GameObject.FindWithTag("Player1m(Clone)") != null)
		{
			(GameObject.FindWithTag("Player1m(Clone)").GetComponent(typeof(Charge1m)) as Charge1m).enabled = true;
			(GameObject.FindWithTag("Player1m(Clone)").GetComponent(typeof(Lookmulti)) as Lookmulti).enabled = true;
			(GameObject.FindWithTag("Player1m(Clone)").collider as Collider).enabled = false;
		}
		if (GameObject.FindWithTag("Player0m(Clone)") != null)
		{
			(GameObject.FindWithTag("Player0m(Clone)").GetComponent(typeof(Charge0m)) as Charge0m).enabled = false;
			(GameObject.FindWithTag("Player0m(Clone)").GetComponent(typeof(Lookmulti)) as Lookmulti).enabled = true;
			(GameObject.FindWithTag("Player0m(Clone)").collider as Collider).enabled = false;
		}
		if (Network.isClient == true)
			(GameObject.FindWithTag("Player0m(Clone)").GetComponent(typeof(CharacterController)) as CharacterController).enabled = false;
	}

	/// <summary>
	/// Mirror of stopmovementonserve0 for a serve by player 1. Charge0m is enabled, and Charge1m is
	/// off on the server but on for the client. On the server, Player1m's CharacterController is
	/// disabled.
	/// </summary>
	public virtual void stopmovementonserve1()
	{
		Effetto.colpita0 = false;
		Effetto.colpita1 = false;
		if (GameObject.FindWithTag("Male01") != null)
			GameObject.FindWithTag("Male01").animation["serve1"].layer = 1;
		if (GameObject.FindWithTag("Ball(Clone)") != null)
		{
			GameObject.FindWithTag("Ball(Clone)").rigidbody.useGravity = false;
			GameObject.FindWithTag("Ball(Clone)").rigidbody.velocity = Vector3.zero;
			GameObject.FindWithTag("Ball(Clone)").rigidbody.rotation = Quaternion.identity;
		}
		if (GameObject.FindWithTag("Player1m(Clone)") != null)
		{
			if (Network.isServer)
				(GameObject.FindWithTag("Player1m(Clone)").GetComponent(typeof(Charge1m)) as Charge1m).enabled = false;
			if (Network.isClient)
				(GameObject.FindWithTag("Player1m(Clone)").GetComponent(typeof(Charge1m)) as Charge1m).enabled = true;
			(GameObject.FindWithTag("Player1m(Clone)").GetComponent(typeof(Lookmulti)) as Lookmulti).enabled = true;
			(GameObject.FindWithTag("Player1m(Clone)").collider as Collider).enabled = false;
		}
		if (GameObject.FindWithTag("Player0m(Clone)") != null)
		{
			(GameObject.FindWithTag("Player0m(Clone)").GetComponent(typeof(Charge0m)) as Charge0m).enabled = true;
			(GameObject.FindWithTag("Player0m(Clone)").GetComponent(typeof(Lookmulti)) as Lookmulti).enabled = true;
			(GameObject.FindWithTag("Player0m(Clone)").collider as Collider).enabled = false;
		}
		if (Network.isServer == true)
			(GameObject.FindWithTag("Player1m(Clone)").GetComponent(typeof(CharacterController)) as CharacterController).enabled = false;
	}

	public virtual void OnLevelWasLoaded(int level)
	{
		// Scenes 7 and 8 set up a serve by Player1m, which belongs to the server and is spawned in
		// Spawnplayer1. Scenes 9 and 10 set up a serve by Player0m, which belongs to the client.
		// Each pair differs only in the positions used.
		if (level == 7)
		{
			stopmovementonserve1();
			if (Network.isClient == true)
			{
				// When start is false, the client player is fully reset: the Charge0m counter, the
				// Servizio0m and Lookmulti components and the position. When start is true, only
				// Servizio0m is switched and the flag is cleared.
				if (start != true)
				{
					Charge0m.anim0 = 0;
					(GameObject.FindWithTag("Player0m(Clone)").GetComponent(typeof(Servizio0m)) as Servizio0m).enabled = false;
					(GameObject.FindWithTag("Player0m(Clone)").GetComponent(typeof(Lookmulti)) as Lookmulti).enabled = true;
					GameObject.FindWithTag("Player0m(Clone)").transform.position = new Vector3(1948.088f, 75, 2150.819f);
				}
				if (start == true)
				{
					(GameObject.FindWithTag("Player0m(Clone)").GetComponent(typeof(Servizio0m)) as Servizio0m).enabled = false;
					start = false;
				}
			}
			if (Network.isServer == true)
			{
				if (start != true)
				{
					Charge1m.anim1 = 0;
					(GameObject.FindWithTag("Player1m(Clone)").GetComponent(typeof(Servizio1m)) as Servizio1m).enabled = true;
					(GameObject.FindWithTag("Player1m(Clone)").GetComponent(typeof(Lookmulti)) as Lookmulti).enabled = true;

					// These statics are set together with the ball placement below.
					Servizio1m.lancio = 1;
					Effetto.posball = 1;

					// The ball sits at the server player's x, 1.583 lower in z (2176.983 − 2175.4)
					// and just under the player's y of 75.
					GameObject.FindWithTag("Ball(Clone)").transform.position = new Vector3(1943.674f, 74.89603f, 2175.4f);
					GameObject.FindWithTag("Player1m(Clone)").transform.position = new Vector3(1943.674f, 75, 2176.983f);
				}
				if (start == true)
				{
					(GameObject.FindWithTag("Player1m(Clone)").GetComponent(typeof(Servizio1m)) as Servizio1m).enabled = true;
					start = false;
				}
			}
		}
		
		// Same setup as scene 7 but always a full reset, at x 1946.18 instead of 1943.674.
		if (level == 8)
		{
			stopmovementonserve1();
			if (Network.isClient == true)
			{
				Charge0m.anim0 = 0;
				(GameObject.FindWithTag("Player0m(Clone)").GetComponent(typeof(Servizio0m)) as Servizio0m).enabled = false;
				(GameObject.FindWithTag("Player0m(Clone)").GetComponent(typeof(Lookmulti)) as Lookmulti).enabled = true;
				GameObject.FindWithTag("Player0m(Clone)").transform.position = new Vector3(1942.009f, 75, 2150.819f);
			}
			if (Network.isServer == true)
			{
				Charge1m.anim1 = 0;
				(GameObject.FindWithTag("Player1m(Clone)").GetComponent(typeof(Servizio1m)) as Servizio1m).enabled = true;
				(GameObject.FindWithTag("Player1m(Clone)").GetComponent(typeof(Lookmulti)) as Lookmulti).enabled = true;

				Servizio1m.lancio = 1;
				Effetto.posball = 1;

				GameObject.FindWithTag("Ball(Clone)").transform.position = new Vector3(1946.18f, 74.89603f, 2175.4f);
				GameObject.FindWithTag("Player1m(Clone)").transform.position = new Vector3(1946.18f, 75, 2176.983f);
			}
		}
		
		// Here the client's player serves. The client enables Servizio0m, and the server disables
		// Servizio1m.
		if (level == 9)
		{
			stopmovementonserve0();	
			if (Network.isClient == true)
			{
				Charge0m.anim0 = 0;
				(GameObject.FindWithTag("Player0m(Clone)").GetComponent(typeof(Servizio0m)) as Servizio0m).enabled = true;
				(GameObject.FindWithTag("Player0m(Clone)").GetComponent(typeof(Lookmulti)) as Lookmulti).enabled = true;
				
				Servizio0m.lancio = 1;
				GameObject.FindWithTag("Player0m(Clone)").transform.position = new Vector3(1946.142f, 75, 2148.819f);
			}
			if (Network.isServer == true)
			{
				Charge1m.anim1 = 0;
				(GameObject.FindWithTag("Player1m(Clone)").GetComponent(typeof(Servizio1m)) as Servizio1m).enabled = false;
				(GameObject.FindWithTag("Player1m(Clone)").GetComponent(typeof(Lookmulti)) as Lookmulti).enabled = true;
				
				Effetto.posball = 1;
				// The ball is placed by the server, which spawned it. It sits at the client
				// server's x, 1.583 in z from that player (2150.402 − 2148.819).
				GameObject.FindWithTag("Ball(Clone)").transform.position = new Vector3(1946.142f, 74.89603f, 2150.402f);
				GameObject.FindWithTag("Player1m(Clone)").transform.position = new Vector3(1942.219f, 75, 2176.983f);
			}
		}
		
		// Same as scene 9 with the serving x at 1944.142. The receiving player on the server moves
		// to x 1948.219.
		if (level == 10)
		{
			stopmovementonserve0();	
			if (Network.isClient == true)
			{
				Charge0m.anim0 = 0;
				(GameObject.FindWithTag("Player0m(Clone)").GetComponent(typeof(Servizio0m)) as Servizio0m).enabled = true;
				(GameObject.FindWithTag("Player0m(Clone)").GetComponent(typeof(Lookmulti)) as Lookmulti).enabled = true;
				
				Servizio0m.lancio = 1;
				GameObject.FindWithTag("Player0m(Clone)").transform.position = new Vector3(1944.142f, 75, 2148.819f);
			}
			if (Network.isServer == true)
			{
				Charge1m.anim1 = 0;
				(GameObject.FindWithTag("Player1m(Clone)").GetComponent(typeof(Servizio1m)) as Servizio1m).enabled = false;
				(GameObject.FindWithTag("Player1m(Clone)").GetComponent(typeof(Lookmulti)) as Lookmulti).enabled = true;
				
				Effetto.posball = 1;
				GameObject.FindWithTag("Ball(Clone)").transform.position = new Vector3(1944.142f, 74.89603f, 2150.402f);
				GameObject.FindWithTag("Player1m(Clone)").transform.position = new Vector3(1948.219f, 75, 2176.983f);
			}
		}
	}

	public virtual void Spawnplayer0()
	{
		// Group 0, at the prefab's own position and rotation. The client spawns only its player.
		Transform playerd0 = Network.Instantiate(playerPrefab0, playerPrefab0.transform.position, playerPrefab0.transform.rotation, 0) as Transform;
		start = false;
	}

	public virtual void Spawnplayer1()
	{
		// The server spawns both the ball and its player, so it owns the ball.
		Transform ballspawn = Network.Instantiate(ball, ball.transform.position, ball.transform.rotation, 0) as Transform;
		Transform playerd1 = Network.Instantiate(playerPrefab1, playerPrefab1.transform.position, playerPrefab1.transform.rotation, 0) as Transform;
		start = false;
	}

	public virtual void OnConnectedToServer()
	{
		// Runs on the client once the connection succeeds. The client spawns its player, then
		// loads the serve scene.
		start = true;
		Spawnplayer0();
		Application.LoadLevel("Tennis Multi Serve1p");
	}

	public virtual void OnPlayerConnected(NetworkPlayer player)
	{
		// Runs on the server when the client joins. It spawns the ball and player 1, then loads
		// the same serve scene.
		start = true;
		Spawnplayer1();
		Application.LoadLevel("Tennis Multi Serve1p");
	}
}
