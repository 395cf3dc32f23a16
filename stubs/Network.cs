// Engine stand-in: Unity's legacy networking for one peer per process (Network, NetworkView and its RPCs, MasterServer),
// with the other machines played by the host side: servers that can be joined and clients that connect.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum RPCMode { Server = 0, Others = 1, OthersBuffered = 5, All = 2, AllBuffered = 6 }
	public enum NetworkPeerType { Disconnected = 0, Server = 1, Client = 2, Connecting = 3 }
	public enum NetworkDisconnection { LostConnection = 20, Disconnected = 19 }
	public enum NetworkConnectionError { NoError = 0, ConnectionFailed = 15 }

	public struct NetworkPlayer
	{
		internal int index;
		public string ipAddress { get; internal set; }
		public int port { get; internal set; }
		public static bool operator ==(NetworkPlayer a, NetworkPlayer b) { return a.index == b.index; }
		public static bool operator !=(NetworkPlayer a, NetworkPlayer b) { return a.index != b.index; }
		public override bool Equals(object o) { return o is NetworkPlayer p && p.index == index; }
		public override int GetHashCode() { return index; }
		public override string ToString() { return index.ToString(); }
	}

	public struct NetworkViewID
	{
		internal int id;
		internal NetworkPlayer owner;
		public override string ToString() { return "AllocatedID: " + id; }
	}

	public struct NetworkMessageInfo
	{
		public NetworkPlayer sender;
	}

	// The values a NetworkView's owner writes, read back in the same order.
	public class BitStream
	{
		readonly Queue<object> values = new Queue<object>();
		public bool isWriting { get; internal set; } = true;

		void Serialize<T>(ref T value)
		{
			if (isWriting) values.Enqueue(value);
			else if (values.Count > 0) value = (T)values.Dequeue();
		}

		public void Serialize(ref int value) { Serialize<int>(ref value); }
		public void Serialize(ref float value) { Serialize<float>(ref value); }
	}

	public class HostData
	{
		public string gameType, gameName, comment;
		public int connectedPlayers, playerLimit, port;
		public string[] ip;
	}

	public class Ping { }

	public class NetworkView : Behaviour
	{
		static int nextId;
		NetworkViewID view;

		public NetworkViewID viewID
		{
			get { if (view.id == 0) view.id = ++nextId; return view; }
			set { view = value; }
		}

		public bool isMine { get { return viewID.owner == Network.player; } }
		public NetworkPlayer owner { get { return viewID.owner; } }

		internal void Allocate(NetworkPlayer owner) { view = new NetworkViewID { id = ++nextId, owner = owner }; }

		public void RPC(string name, RPCMode mode, params object[] args)
		{
			// Unlike Unity, no message leaves this peer: a call runs here only for All,
			// AllBuffered, or Server on a server, while Others and OthersBuffered run nowhere, and
			// Server from a client is dropped instead of being sent to the server.
			if (mode == RPCMode.All || mode == RPCMode.AllBuffered || mode == RPCMode.Server && Network.isServer) Call(name, args ?? new object[0]);
		}

		// Runs the [RPC] method of that name on every script of this object, as the message from this peer arrives.
		void Call(string name, object[] args)
		{
			bool found = false;
			foreach (Component c in gameObject.components.ToList())
			{
				if (c.destroyed || !(c is MonoBehaviour mb)) continue;
				for (Type t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (m.Name != name || m.GetCustomAttribute<RPC>() == null) continue;
						ParameterInfo[] ps = m.GetParameters();
						var values = new object[ps.Length];
						for (int i = 0; i < ps.Length; i++)
							values[i] = ps[i].ParameterType == typeof(NetworkMessageInfo) ? new NetworkMessageInfo { sender = Network.player } : Engine.Convert(i < args.Length ? args[i] : null, ps[i].ParameterType);
						found = true;
						Engine.Call(mb, m, values);
					}
			}
			if (!found) Debug.LogError("RPC call failed because the function '" + name + "' does not exist in any script attached to '" + gameObject.name + "'");
		}
	}

	public static class Network
	{
		internal const float ConnectTimeout = 10f;
		internal static readonly List<NetworkPlayer> clients = new List<NetworkPlayer>();
		internal static readonly List<(float at, Action deliver)> arriving = new List<(float, Action)>();
		static int nextPlayer;

		public static NetworkPeerType peerType { get; private set; }
		public static NetworkPlayer player { get; private set; }
		public static int maxConnections { get; private set; }
		public static bool isServer { get { return peerType == NetworkPeerType.Server; } }
		public static bool isClient { get { return peerType == NetworkPeerType.Client; } }
		public static NetworkPlayer[] connections { get { return clients.ToArray(); } }

		internal static void Reset()
		{
			peerType = NetworkPeerType.Disconnected;
			player = new NetworkPlayer { ipAddress = "127.0.0.1" };
			clients.Clear(); arriving.Clear(); MasterServer.Reset(); Engine.servers.Clear();
			nextPlayer = 0;
		}

		// What the other machines answer reaches this peer at the start of a frame.
		internal static void Deliver()
		{
			foreach (var a in arriving.Where(a => a.at <= Time.time).ToList()) { arriving.Remove(a); a.deliver(); }
		}

		/// <summary>
		/// Always false in this stub, while Unity reports whether the machine really has a public
		/// address.
		/// </summary>
		public static bool HavePublicAddress() { return false; }

		public static NetworkConnectionError InitializeServer(int connections, int listenPort) { return InitializeServer(connections, listenPort, false); }

		/// <summary>
		/// This stub ignores useNat, where Unity would use NAT punchthrough, and it never reports
		/// an error, since no socket is opened.
		/// </summary>
		public static NetworkConnectionError InitializeServer(int connections, int listenPort, bool useNat)
		{
			Debug.Log("InitializeServer " + connections + " connections, port " + listenPort);
			peerType = NetworkPeerType.Server;
			maxConnections = connections;
			player = new NetworkPlayer { ipAddress = "127.0.0.1", port = listenPort };
			arriving.Add((Time.time, () => Engine.Broadcast("OnServerInitialized", null)));
			return NetworkConnectionError.NoError;
		}

		public static NetworkConnectionError Connect(HostData host) { return Connect(host.ip[0], host.port); }

		// Only a server the host side put on the network answers; an address nobody answers at fails after the timeout.
		public static NetworkConnectionError Connect(string ip, int port)
		{
			Debug.Log("Connect " + ip + ":" + port);
			peerType = NetworkPeerType.Connecting;
			HostData server = Engine.servers.FirstOrDefault(s => s.ip[0] == ip && s.port == port);
			if (server == null)
				arriving.Add((Time.time + ConnectTimeout, () =>
				{
					if (peerType != NetworkPeerType.Connecting) return;
					peerType = NetworkPeerType.Disconnected;
					Engine.Broadcast("OnFailedToConnect", NetworkConnectionError.ConnectionFailed);
				}));
			else
				arriving.Add((Time.time, () =>
				{
					if (peerType != NetworkPeerType.Connecting) return;
					peerType = NetworkPeerType.Client;
					server.connectedPlayers++;
					player = new NetworkPlayer { index = ++nextPlayer, ipAddress = "127.0.0.1" };
					clients.Add(new NetworkPlayer { ipAddress = ip, port = port });
					Engine.Broadcast("OnConnectedToServer", null);
				}));
			return NetworkConnectionError.NoError;
		}

		public static void Disconnect() { Disconnect(200); }

		/// <summary>
		/// This stub ignores the timeout; Unity uses it to send the disconnection notice to the
		/// other end.
		/// </summary>
		public static void Disconnect(int timeout)
		{
			if (peerType == NetworkPeerType.Disconnected) return;
			Debug.Log("Disconnect");
			clients.Clear();
			// The callback still sees the peer it was: a server's scripts ask isServer there.
			Engine.Broadcast("OnDisconnectedFromServer", NetworkDisconnection.Disconnected);
			peerType = NetworkPeerType.Disconnected;
			player = new NetworkPlayer { ipAddress = "127.0.0.1" };
		}

		/// <summary>
		/// This stub ignores sendDisconnectionNotification, since no message leaves this peer.
		/// </summary>
		public static void CloseConnection(NetworkPlayer target, bool sendDisconnectionNotification)
		{
			if (!clients.Remove(target)) return;
			Debug.Log("CloseConnection " + target);
			if (isServer) Engine.Broadcast("OnPlayerDisconnected", target);
		}

		/// <summary>
		/// This stub ignores group and makes only the local copy; Unity also sends a buffered
		/// instantiation to the other peers.
		/// </summary>
		public static Object Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group)
		{
			Object copy = Object.Instantiate(prefab, position, rotation);
			GameObject go = copy is Component c ? c.gameObject : (GameObject)copy;
			foreach (NetworkView view in go.GetComponentsInChildren<NetworkView>()) view.Allocate(player);
			return copy;
		}

		public static void Destroy(GameObject go) { Object.Destroy(go); }

		// No RPC is buffered for later peers here, so there is nothing to remove.
		public static void RemoveRPCs(NetworkViewID viewID) { }
		public static void RemoveRPCs(NetworkPlayer target) { }

		public static void DestroyPlayerObjects(NetworkPlayer target)
		{
			foreach (NetworkView v in Views().Where(v => v.owner == target && v.viewID.id != 0)) Object.Destroy(v.gameObject);
		}

		static IEnumerable<NetworkView> Views() { return Engine.Objects.ToList().SelectMany(g => g.GetComponents<NetworkView>()); }

		internal static NetworkPlayer Join(string ip)
		{
			var p = new NetworkPlayer { index = ++nextPlayer, ipAddress = ip };
			clients.Add(p);
			Engine.Broadcast("OnPlayerConnected", p);
			return p;
		}
	}

	public static class MasterServer
	{
		static HostData registered;
		static HostData[] polled = new HostData[0];

		internal static void Reset() { registered = null; polled = new HostData[0]; }

		public static void RegisterHost(string gameTypeName, string gameName, string comment)
		{
			Debug.Log("RegisterHost " + gameTypeName + " \"" + gameName + "\" " + comment);
			registered = new HostData
			{
				gameType = gameTypeName, gameName = gameName, comment = comment, ip = new[] { Network.player.ipAddress },
				port = Network.player.port, connectedPlayers = Network.connections.Length + 1, playerLimit = Network.maxConnections + 1
			};
		}

		public static void UnregisterHost() { Debug.Log("UnregisterHost"); registered = null; }
		/// <summary>
		/// The list is filled at once and no master server event follows, unlike Unity, where the
		/// list arrives later with a host-list-received event.
		/// </summary>
		public static void RequestHostList(string gameTypeName) { polled = Engine.servers.Concat(new[] { registered }).Where(h => h != null && h.gameType == gameTypeName).ToArray(); }
		public static HostData[] PollHostList() { return polled; }
		public static void ClearHostList() { polled = new HostData[0]; }
	}

	public static partial class Engine
	{
		internal static readonly List<HostData> servers = new List<HostData>();

		// Another machine's server: it answers Connect at ip:port and, with a game type, is listed by the master server.
		public static HostData AddServer(string ip, int port, string gameType, string gameName, string comment, int connectedPlayers = 1, int playerLimit = 3)
		{
			var host = new HostData { ip = new[] { ip }, port = port, gameType = gameType, gameName = gameName, comment = comment, connectedPlayers = connectedPlayers, playerLimit = playerLimit };
			servers.Add(host);
			return host;
		}

		// Another machine joins this peer's server, or leaves it.
		public static NetworkPlayer ConnectClient(string ip) { return Network.Join(ip); }
		public static void DisconnectClient(NetworkPlayer player) { Network.CloseConnection(player, true); }
	}
}
