// Stand-in for the Unity engine, not the engine: the host's part. The engine's loop, its scenes and
// its device are played by whoever calls this class (the example, or a test): it registers scene
// builders, runs frames with touches, clicks, types and reads what the scripts sent or showed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Host
	{
		internal class Routine { public MonoBehaviour owner; public IEnumerator body; public float wakeAt; public int frame; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		internal static string pendingLevel;
		internal static Vector2? click;
		static int frame;

		/// <summary>GUI.Label texts drawn in the last frame.</summary>
		public static readonly List<string> Labels = new List<string>();
		public static readonly List<string> OpenedUrls = new List<string>();
		/// <summary>Every RPC sent, in order.</summary>
		public static readonly List<RpcCall> Sent = new List<RpcCall>();
		public static int Vibrations;
		public static bool Quitted;
		/// <summary>The keyboard opened last.</summary>
		public static iPhoneKeyboard Keyboard;

		public static void Reset()
		{
			objects.Clear(); destroyQueue.Clear(); routines.Clear(); builders.Clear();
			pendingLevel = null; click = null; frame = 0;
			Labels.Clear(); OpenedUrls.Clear(); Sent.Clear(); Vibrations = 0; Quitted = false; Keyboard = null;
			Time.time = 0; Time.deltaTime = 1f / 60;
			Input.touches = new Touch[0]; Input.keysDown.Clear(); Input.axes.Clear();
			Screen.width = 1024; Screen.height = 768;
			Application.loadedLevelName = ""; Application.loadedLevel = -1;
			PlayerPrefs.DeleteAll();
			MasterServer.hosts.Clear();
			Network.peerType = NetworkPeerType.Disconnected; Network.port = 0;
			Network.disabledGroups.Clear(); Network.instantiated.Clear(); Network.isMessageQueueRunning = true;
			Random.source = new System.Random(0);
		}

		/// <summary>The builder makes the objects of that scene when it loads.</summary>
		public static void RegisterScene(string name, Action build) { builders[name] = build; }

		/// <summary>Loads a level now, as the engine does with its first scene.</summary>
		public static void Load(string name)
		{
			pendingLevel = null;
			foreach (var g in objects.Where(g => !g.kept).ToList()) Kill(g);
			Application.loadedLevelName = name;
			Application.loadedLevel = Array.IndexOf(Application.Levels, name);
			if (builders.TryGetValue(name, out var build)) build();
			foreach (var b in Behaviours(objects.Where(g => g.kept))) Call(b, "OnLevelWasLoaded", Application.loadedLevel);
		}

		/// <summary>One frame with these touches.</summary>
		public static void Frame(params Touch[] touches)
		{
			// A load asked for between frames, by a message the host sent, is done before this one.
			if (pendingLevel != null) Load(pendingLevel);
			frame++;
			Time.time += Time.deltaTime;
			Input.touches = touches;
			foreach (var b in Behaviours(objects)) if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
			foreach (var b in Behaviours(objects)) if (b && b.enabled && !b.started) { b.started = true; Call(b, "Start"); }
			foreach (var b in Behaviours(objects)) if (b && b.enabled && b.started) Call(b, "Update");
			foreach (var r in routines.ToList()) if (r.frame < frame && Time.time >= r.wakeAt - 1e-4f) Resume(r);
			foreach (var b in Behaviours(objects)) if (b && b.enabled && b.started) Call(b, "LateUpdate");
			Labels.Clear();
			foreach (var b in Behaviours(objects)) if (b && b.enabled && b.started) Call(b, "OnGUI");
			foreach (var o in destroyQueue.ToList())
			{
				if (o is GameObject g) Kill(g);
				else if (o is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
			}
			destroyQueue.Clear();
			Input.keysDown.Clear();
			click = null;
			if (pendingLevel != null) Load(pendingLevel);
		}

		public static void Frames(int count, params Touch[] touches) { for (int i = 0; i < count; i++) Frame(touches); }

		/// <summary>A frame in which the host clicks at this point (GUI.Button).</summary>
		public static void Click(Vector2 point) { click = point; Frame(); }

		/// <summary>A touch in the middle of the object's GUITexture.</summary>
		public static Touch Tap(GameObject button, TouchPhase phase = TouchPhase.Ended) => new Touch(phase, button.guiTexture.pixelInset.center);

		public static void Key(KeyCode key) => Input.keysDown.Add(key);
		public static void Axis(string name, float value) { Input.axes[name] = value; }
		public static void Type(string text) { Keyboard.text = text; }

		/// <summary>The other collider enters the object's trigger, as the physics would: only while the object's collider is enabled.</summary>
		public static void Trigger(GameObject on, Collider other) { if (on.collider.enabled) on.SendMessage("OnTriggerEnter", other); }

		/// <summary>A collision with the other collider, under the same rule.</summary>
		public static void Collide(GameObject on, Collider other) { if (on.collider.enabled) on.SendMessage("OnCollisionEnter", new Collision(other)); }

		/// <summary>Runs a recorded RPC on a view of this process, as the other peer would.</summary>
		public static void Run(RpcCall call, NetworkView on) => Run(on, call.name, call.args);

		internal static void Run(NetworkView on, string name, object[] args)
		{
			foreach (var b in Behaviours(new[] { on.gameObject }))
				if (b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Any(m => m.Name == name && m.IsDefined(typeof(RPC), true)))
					Call(b, name, args);
		}

		/// <summary>One network sync: the writer's OnSerializeNetworkView fills a stream that the reader's reads.</summary>
		public static void Sync(MonoBehaviour writer, MonoBehaviour reader)
		{
			var stream = new BitStream { isWriting = true };
			Call(writer, "OnSerializeNetworkView", stream, new NetworkMessageInfo());
			stream.isWriting = false;
			Call(reader, "OnSerializeNetworkView", stream, new NetworkMessageInfo());
		}

		/// <summary>Awake at once, as on an instantiated object.</summary>
		internal static void Awake(GameObject g)
		{
			foreach (var b in Behaviours(new[] { g })) { b.awoken = true; Call(b, "Awake"); }
		}

		static List<MonoBehaviour> Behaviours(IEnumerable<GameObject> from) =>
			from.Where(g => g && g.active).SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b).ToList();

		static void Kill(GameObject g)
		{
			g.destroyed = true;
			foreach (var c in g.components) c.destroyed = true;
			objects.Remove(g);
		}

		internal static void Resume(Routine r)
		{
			routines.Remove(r);
			if (!r.owner || !r.body.MoveNext()) return;
			r.frame = frame;
			r.wakeAt = r.body.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
			routines.Add(r);
		}

		/// <summary>Calls a script method by name, private or not; one that returns IEnumerator runs as a coroutine.</summary>
		internal static void Call(MonoBehaviour b, string name, params object[] args)
		{
			var method = b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
			if (method == null) return;
			object result;
			try { result = method.Invoke(b, args); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
			if (result is IEnumerator routine) b.StartCoroutine(routine);
		}
	}
}
