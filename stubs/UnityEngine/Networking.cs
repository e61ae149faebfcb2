// Stand-in for UnityEngine.Networking (UNET): the client end of the connection to the battle
// server, and, in place of that server, an in-process stand-in that keeps what the clients send it
// and sends them what a test or the example gives it.
using System;
using System.Collections.Generic;

namespace UnityEngine.Networking
{
    public delegate void NetworkMessageDelegate(NetworkMessage netMsg);

    public sealed class NetworkMessage
    {
        public short msgType;
        public int channelId;
        public byte[] data;
    }

    public static class Channels
    {
        public const int DefaultReliable = 0;
        public const int DefaultUnreliable = 1;
    }

    /// <summary>
    /// What arrives waits until it is received; each message type has one handler.
    /// </summary>
    public class NetworkClient
    {
        private static readonly List<NetworkClient> s_Clients = new List<NetworkClient>();
        private readonly Queue<NetworkMessage> _arrived = new Queue<NetworkMessage>();
        private BattleServer _server;

        public NetworkClient()
        {
            s_Clients.Add(this);
        }

        public static List<NetworkClient> allClients
        {
            get { return s_Clients; }
        }

        public Dictionary<short, NetworkMessageDelegate> handlers { get; } = new Dictionary<short, NetworkMessageDelegate>();

        public bool isConnected
        {
            get { return _server != null; }
        }

        public float maxDelay { get; private set; }

        /// <summary>
        /// Stays unconnected when no server listens at the address and port.
        /// </summary>
        public void Connect(string serverIp, int serverPort)
        {
            _server = BattleServer.Find(serverIp, serverPort);
            if (_server != null)
            {
                _server.clients.Add(this);
            }
        }

        public void RegisterHandler(short msgType, NetworkMessageDelegate handler)
        {
            handlers[msgType] = handler;
        }

        public bool SendByChannel(short msgType, byte[] data, int channelId)
        {
            if (_server == null)
            {
                return false;
            }
            _server.received.Add(new NetworkMessage { msgType = msgType, channelId = channelId, data = data });
            return true;
        }

        public void SetMaxDelay(float seconds)
        {
            maxDelay = seconds;
        }

        /// <summary>
        /// Takes the oldest message that arrived; false when none waits.
        /// </summary>
        public bool Receive(out NetworkMessage message)
        {
            message = _arrived.Count > 0 ? _arrived.Dequeue() : null;
            return message != null;
        }

        internal void Arrive(NetworkMessage message)
        {
            _arrived.Enqueue(message);
        }

        public void Shutdown()
        {
            if (_server != null)
            {
                _server.clients.Remove(this);
                _server = null;
            }
            s_Clients.Remove(this);
        }

        public static void ShutdownAll()
        {
            foreach (NetworkClient client in s_Clients.ToArray())
            {
                client.Shutdown();
            }
        }
    }

    /// <summary>
    /// Not part of Unity: the battle server's stand-in, listening at an address and port until it
    /// is disposed.
    /// </summary>
    public sealed class BattleServer : IDisposable
    {
        private static readonly List<BattleServer> s_Listening = new List<BattleServer>();

        public readonly string address;
        public readonly int port;
        public readonly List<NetworkMessage> received = new List<NetworkMessage>();
        internal readonly List<NetworkClient> clients = new List<NetworkClient>();

        public BattleServer(string address, int port)
        {
            this.address = address;
            this.port = port;
            s_Listening.Add(this);
        }

        internal static BattleServer Find(string address, int port)
        {
            return s_Listening.Find(server => server.address == address && server.port == port);
        }

        /// <summary>
        /// Sends the message to every connected client.
        /// </summary>
        public void Send(short msgType, byte[] data)
        {
            foreach (NetworkClient client in clients)
            {
                client.Arrive(new NetworkMessage { msgType = msgType, channelId = Channels.DefaultReliable, data = data });
            }
        }

        public void Dispose()
        {
            foreach (NetworkClient client in clients.ToArray())
            {
                client.Shutdown();
            }
            s_Listening.Remove(this);
        }
    }
}
