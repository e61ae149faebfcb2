using System;
using System.Collections.Generic;
using System.IO;
using RCNetwork.Events;
using Svelto.Command;
using UnityEngine.Networking;
/// <summary>
/// Maps each network event to one multicast handler; handlers added later for the same event run
/// after earlier ones. The commands subscribed to an event run when its message arrives from the
/// server, and messages for the server go out through the open client.
/// </summary>
internal sealed class NetworkEventDispatcher : INetworkEventDispatcher
{
    private Dictionary<NetworkEvent, EventHandler> _handlers = new Dictionary<NetworkEvent, EventHandler>();
    private Dictionary<NetworkEvent, List<KeyValuePair<Type, ICommand>>> _commands = new Dictionary<NetworkEvent, List<KeyValuePair<Type, ICommand>>>();
    public NetworkEventDispatcher()
    {
    }
    /// <summary>
    /// A repeat add for the same event is chained, not replaced, so adding the same handler twice
    /// makes it run twice.
    /// </summary>
    public void AddHandler(NetworkEvent networkEvent, EventHandler handler)
    {
        if (this._handlers.ContainsKey(networkEvent))
        {
            this._handlers[networkEvent] = (EventHandler)Delegate.Combine(this._handlers[networkEvent], handler);
        }
        else
        {
            this._handlers.Add(networkEvent, handler);
        }
    }
    /// <summary>
    /// Logs every dispatch, then calls the handlers with a null sender; an event with no handlers
    /// is ignored.
    /// </summary>
    public void Dispatch(NetworkEvent networkEvent, EventArgs args)
    {
        EdsConsole.Print(StringTable2.GetString(302647702) + networkEvent);
        EventHandler eventHandler;
        if (this._handlers.TryGetValue(networkEvent, out eventHandler))
        {
            eventHandler(null, args);
        }
    }
    /// <summary>
    /// Dispatches with EventArgs.Empty.
    /// </summary>
    public void Dispatch(NetworkEvent networkEvent)
    {
        this.Dispatch(networkEvent, EventArgs.Empty);
    }
    /// <summary>
    /// Subscribes a command that runs without a message.
    /// </summary>
    public void Send(NetworkEvent eventCode, ICommand command)
    {
        this.Subscribe(eventCode, null, command);
    }
    /// <summary>
    /// The abstract base type carries no fields, so its commands run without a message.
    /// </summary>
    public void Subscribe<T>(NetworkEvent eventCode, ICommand command) where T : SerializableMessageBase
    {
        this.Subscribe(eventCode, typeof(T).IsAbstract ? null : typeof(T), command);
    }
    private void Subscribe(NetworkEvent eventCode, Type messageType, ICommand command)
    {
        List<KeyValuePair<Type, ICommand>> commands;
        if (!this._commands.TryGetValue(eventCode, out commands))
        {
            commands = new List<KeyValuePair<Type, ICommand>>();
            this._commands.Add(eventCode, commands);
        }
        commands.Add(new KeyValuePair<Type, ICommand>(messageType, command));
    }
    /// <summary>
    /// Each subscribed command gets the message decoded as the type it was subscribed with, then
    /// runs, in the order of subscription.
    /// </summary>
    public void Receive(NetworkEvent eventCode, byte[] eventData)
    {
        List<KeyValuePair<Type, ICommand>> commands;
        if (!this._commands.TryGetValue(eventCode, out commands))
        {
            return;
        }
        foreach (KeyValuePair<Type, ICommand> subscription in commands.ToArray())
        {
            ICommand command = subscription.Value;
            Svelto.Command.Dispatcher.IInjectableCommand injectable = command as Svelto.Command.Dispatcher.IInjectableCommand;
            if (subscription.Key != null && injectable != null)
            {
                command = injectable.Inject(Activator.CreateInstance(subscription.Key, eventData));
            }
            command.Execute();
        }
    }
    public void SendToTarget(NetworkEvent eventCode, int playerID, SerializableMessageBase evt)
    {
        Send(eventCode, new[] { playerID }, evt.Serialize(), Channels.DefaultUnreliable);
    }
    public void SendToTargets(NetworkEvent eventCode, int[] playerIDs, SerializableMessageBase evt)
    {
        Send(eventCode, playerIDs, evt.Serialize(), Channels.DefaultUnreliable);
    }
    public void Broadcast(NetworkEvent eventCode, SerializableMessageBase evt)
    {
        Send(eventCode, new int[0], evt.Serialize(), Channels.DefaultUnreliable);
    }
    public void SendToPeer(NetworkEvent eventCode, int playerID, SerializableMessageBase evt)
    {
        Send(eventCode, new[] { playerID }, evt.Serialize(), Channels.DefaultUnreliable);
    }
    public void SendReliableToTarget(NetworkEvent eventCode, int playerID, SerializableMessageBase evt)
    {
        Send(eventCode, new[] { playerID }, evt.Serialize(), Channels.DefaultReliable);
    }
    public void SendReliableToTargets(NetworkEvent eventCode, int[] playerIDs, SerializableMessageBase evt)
    {
        Send(eventCode, playerIDs, evt.Serialize(), Channels.DefaultReliable);
    }
    public void SendReliableBroadcast(NetworkEvent eventCode, SerializableMessageBase evt)
    {
        Send(eventCode, new int[0], evt.Serialize(), Channels.DefaultReliable);
    }
    public void SendOrderedToTarget(NetworkEvent eventCode, int playerID, SerializableMessageBase evt)
    {
        Send(eventCode, new[] { playerID }, evt.Serialize(), Channels.DefaultReliable);
    }
    public void SendOrderedBroadcast(NetworkEvent eventCode, SerializableMessageBase evt)
    {
        Send(eventCode, new int[0], evt.Serialize(), Channels.DefaultReliable);
    }
    public void SendUnorderedToTarget(NetworkEvent eventCode, int playerID, SerializableMessageBase evt)
    {
        Send(eventCode, new[] { playerID }, evt.Serialize(), Channels.DefaultUnreliable);
    }
    public void SendRawData<T>(NetworkEvent eventCode, T evt, byte[] eventData)
    {
        Send(eventCode, new int[0], eventData, Channels.DefaultReliable);
    }
    /// <summary>
    /// The server reads the players that the message is for (none for a broadcast) ahead of the
    /// message; the event code is the message type.
    /// </summary>
    private static void Send(NetworkEvent eventCode, int[] playerIDs, byte[] message, int channelId)
    {
        using (MemoryStream stream = new MemoryStream())
        {
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                writer.Write(playerIDs.Length);
                foreach (int playerID in playerIDs)
                {
                    writer.Write(playerID);
                }
                writer.Write(message);
                foreach (NetworkClient client in NetworkClient.allClients)
                {
                    client.SendByChannel((short)eventCode, stream.ToArray(), channelId);
                }
            }
        }
    }
}
