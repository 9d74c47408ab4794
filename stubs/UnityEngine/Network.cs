// Stand-in for the Unity engine's legacy networking, not the engine: one process is one peer. Nothing
// goes over a socket; every RPC to others is recorded in Host.Sent for the host to read and to run on
// a view of this process, as the other peer would.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum RPCMode { Server, Others, OthersBuffered, All, AllBuffered }
	public enum NetworkPeerType { Disconnected, Server, Client, Connecting }
	public enum NetworkConnectionError { NoError, CreateSocketOrThreadFailure }

	[AttributeUsage(AttributeTargets.Method)]
	public sealed class RPC : Attribute { }

	public struct NetworkPlayer
	{
		internal int id;
		public override string ToString() => id.ToString();
	}

	public struct NetworkMessageInfo { }

	public class HostData
	{
		public string gameType, gameName, comment;
		public int port;
	}

	/// <summary>One RPC as sent: the view, the method, its arguments and the mode.</summary>
	public class RpcCall
	{
		public NetworkView view;
		public string name;
		public object[] args;
		public RPCMode mode;
		public bool buffered;
		public NetworkPlayer sender;
	}

	public class NetworkView : Behaviour
	{
		public int group;

		/// <summary>All and AllBuffered also run the method here.</summary>
		public void RPC(string name, RPCMode mode, params object[] args)
		{
			if (!Network.disabledGroups.Contains(group))
				Host.Sent.Add(new RpcCall { view = this, name = name, args = args, mode = mode, buffered = mode == RPCMode.OthersBuffered || mode == RPCMode.AllBuffered, sender = Network.player });
			if (mode == RPCMode.All || mode == RPCMode.AllBuffered) Host.Run(this, name, args);
		}
	}

	public class BitStream
	{
		readonly Queue<object> values = new Queue<object>();
		public bool isWriting { get; internal set; }
		public bool isReading => !isWriting;
		public void Serialize(ref int value) => Pass(ref value);
		public void Serialize(ref Vector3 value) => Pass(ref value);
		void Pass<T>(ref T value) { if (isWriting) values.Enqueue(value); else value = (T)values.Dequeue(); }
	}

	public static class Network
	{
		public static NetworkPeerType peerType;
		public static bool isMessageQueueRunning = true;
		public static bool isServer => peerType == NetworkPeerType.Server;
		public static bool isClient => peerType == NetworkPeerType.Client;
		public static NetworkPlayer player => new NetworkPlayer { id = isClient ? 1 : 0 };
		internal static int port;
		internal static readonly HashSet<int> disabledGroups = new HashSet<int>();
		internal static readonly List<(GameObject obj, NetworkPlayer owner)> instantiated = new List<(GameObject, NetworkPlayer)>();

		/// <summary>A port outside 1..65535 fails and leaves this peer disconnected.</summary>
		public static NetworkConnectionError InitializeServer(int connections, int listenPort, bool useNat)
		{
			if (listenPort <= 0 || listenPort > 65535) return NetworkConnectionError.CreateSocketOrThreadFailure;
			port = listenPort;
			peerType = NetworkPeerType.Server;
			return NetworkConnectionError.NoError;
		}

		public static NetworkConnectionError Connect(HostData host)
		{
			peerType = NetworkPeerType.Client;
			return NetworkConnectionError.NoError;
		}

		public static void Disconnect() => Disconnect(200);
		public static void Disconnect(int timeout) { peerType = NetworkPeerType.Disconnected; }
		public static bool HavePublicAddress() => false;

		/// <summary>Clones the prefab's object as name + "(Clone)", owned by this peer, and wakes it.</summary>
		public static Object Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group)
		{
			GameObject source = prefab as GameObject ?? ((Component)prefab).gameObject;
			var clone = new GameObject(source.name + "(Clone)") { tag = source.tag, layer = source.layer };
			clone.components.Clear();
			foreach (var c in source.components) clone.components.Add(c.CloneFor(clone));
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			instantiated.Add((clone, player));
			Host.Awake(clone);
			return prefab is Component ? clone.GetComponent(prefab.GetType()) : clone;
		}

		public static void Destroy(GameObject gameObject)
		{
			if (!gameObject) return;
			Host.Sent.RemoveAll(c => c.view && c.view.gameObject == gameObject);
			Object.Destroy(gameObject);
		}

		public static void DestroyPlayerObjects(NetworkPlayer owner)
		{
			foreach (var (obj, _) in instantiated.Where(i => i.owner.id == owner.id).ToList()) Destroy(obj);
		}

		public static void RemoveRPCs(NetworkPlayer sender, int group) => Host.Sent.RemoveAll(c => c.buffered && c.sender.id == sender.id && c.view.group == group);
		public static void RemoveRPCsInGroup(int group) => Host.Sent.RemoveAll(c => c.buffered && c.view.group == group);

		public static void SetSendingEnabled(int group, bool enabled)
		{
			if (enabled) disabledGroups.Remove(group); else disabledGroups.Add(group);
		}

		/// <summary>No view ids cross a wire here, so there is nothing to prefix.</summary>
		public static void SetLevelPrefix(int prefix) { }
	}

	/// <summary>The host list, kept in this process.</summary>
	public static class MasterServer
	{
		internal static readonly List<HostData> hosts = new List<HostData>();
		static string requested;
		public static void RegisterHost(string gameTypeName, string gameName, string comment) => hosts.Add(new HostData { gameType = gameTypeName, gameName = gameName, comment = comment, port = Network.port });
		public static void RequestHostList(string gameTypeName) { requested = gameTypeName; }
		public static HostData[] PollHostList() => hosts.Where(h => h.gameType == requested).ToArray();
	}
}
