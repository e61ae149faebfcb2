using System;
using System.Collections.Generic;
using System.IO;
using RCNetwork.Events;
using Svelto.Command;
using UnityEngine.Networking;
using Xunit;

public sealed class NetworkTests
{
    private sealed class Recorder : ICommand, Svelto.Command.Dispatcher.IInjectableCommand
    {
        private readonly List<string> _heard;
        private readonly string _name;
        private object _message;

        public Recorder(List<string> heard, string name)
        {
            _heard = heard;
            _name = name;
        }

        public ICommand Inject(object message)
        {
            _message = message;
            return this;
        }

        public void Execute()
        {
            _heard.Add(_name + ":" + (_message == null ? "none" : ((IntPayload)_message).Value.ToString()));
        }
    }

    private static int[] Read(NetworkMessage message)
    {
        BinaryReader reader = new BinaryReader(new MemoryStream(message.data));
        List<int> ints = new List<int>();
        while (reader.BaseStream.Position < reader.BaseStream.Length)
        {
            ints.Add(reader.ReadInt32());
        }
        return ints.ToArray();
    }

    [Fact]
    public void ServerMessagesReachTheirCommandsWhichAnswerTheServer()
    {
        using (BattleServer server = new BattleServer("battle.test", 7777))
        using (GameHost host = new GameHost())
        {
            NetworkClient client = new NetworkClient();
            client.Connect("battle.test", 7777);
            GameEventBus bus = host.container.Build<GameEventBus>();
            CommandFactory commands = host.container.Build<CommandFactory>();
            MessageRouter2 router = new MessageRouter2(client);
            new ClientEventBinder(client, (INetworkEntityRegistry)bus);
            bus.Add<PingRequestData>(NetworkEvent.GetClientPings, commands.Build<SetClientPingCommand>());

            server.Send((short)NetworkEvent.GetClientPings, BitConverter.GetBytes(7));
            Assert.Empty(server.received);
            router.Poll();
            commands.Build<HealSelfCommand>().Inject(new HealSelfData(new byte[0])).Execute();

            Assert.Equal(2, server.received.Count);
            Assert.Equal((short)NetworkEvent.SetClientPing, server.received[0].msgType);
            Assert.Equal(Channels.DefaultUnreliable, server.received[0].channelId);
            Assert.Equal(new[] { 1, 7, 7 }, Read(server.received[0]));
            Assert.Equal((short)NetworkEvent.HealSelf, server.received[1].msgType);
            Assert.Equal(Channels.DefaultReliable, server.received[1].channelId);
            Assert.Equal(new[] { 0 }, Read(server.received[1]));
        }
    }

    [Fact]
    public void EachSubscribedCommandGetsTheMessageAsItsOwnTypeInOrder()
    {
        List<string> heard = new List<string>();
        NetworkEventDispatcher dispatcher = new NetworkEventDispatcher();
        dispatcher.Subscribe<IntPayload>(NetworkEvent.ClientUnregistered, new Recorder(heard, "first"));
        dispatcher.Subscribe<SerializableMessageBase>(NetworkEvent.ClientUnregistered, new Recorder(heard, "base"));
        dispatcher.Send(NetworkEvent.ClientUnregistered, new Recorder(heard, "plain"));
        dispatcher.Subscribe<IntPayload>(NetworkEvent.ClientUnregistered, new Recorder(heard, "last"));

        dispatcher.Receive(NetworkEvent.ClientUnregistered, BitConverter.GetBytes(42));
        dispatcher.Receive(NetworkEvent.GameAborted, new byte[0]);
        Assert.Equal(new[] { "first:42", "base:none", "plain:none", "last:42" }, heard);
    }

    [Fact]
    public void ALocalEventRunsOnlyTheCommandsAddedForIt()
    {
        List<string> heard = new List<string>();
        NetworkContext context = new NetworkContext();
        context.Add(NetworkLocalEvent.OnMachineSpawned, new Recorder(heard, "spawned"));
        context.Add(NetworkEvent.OnConnectedToServer, new Recorder(heard, "connected"));
        context.Add(NetworkLocalEvent.OnMachineSpawned, new Recorder(heard, "spawned again"));

        context.Broadcast(NetworkLocalEvent.OnMachineSpawned);
        context.Broadcast(NetworkEvent.OnConnectionLost);
        Assert.Equal(new[] { "spawned:none", "spawned again:none" }, heard);
    }

    [Fact]
    public void MessagesAreReadBackFromTheirBytes()
    {
        Assert.True(new BoolMessage(new BoolMessage(true).Serialize()).IsEnabled);
        Assert.Equal(-5, new IntPayload(new IntPayload(-5).Serialize()).Value);
        Assert.Equal(new[] { 3, 255 }, new IntListData(new IntListData(new List<int> { 3, 255 }).Serialize()).GetItems());
        Assert.Throws<OverflowException>(() => new IntListData(new List<int> { 256 }).Serialize());

        SingleByteValue single = new SingleByteValue();
        single.SetValue(300);
        Assert.Equal(44, new SingleByteValue(single.Serialize()).Value);

        StateSnapshot snapshot = new StateSnapshot();
        TileInfo free = new TileInfo { Position = new Byte3(1, 2, 3), Level = 9 };
        TileInfo taken = new TileInfo { Position = new Byte3(4, 5, 6), IsOccupied = true, Level = 7 };
        snapshot.Set(2, 1.5f, new List<TileInfo> { free, taken });
        StateSnapshot read = new StateSnapshot(snapshot.Serialize());
        Assert.Equal(1.5f, read.Duration);
        Assert.Equal(new[] { 2, 2 }, read.Entries.ConvertAll(e => e.Id));
        Assert.Equal(new[] { 9, 0 }, read.Entries.ConvertAll(e => e.Level));
        Assert.Equal(6, read.Entries[1].Position.z);

        Assert.Equal(7, new PingRequestData(BitConverter.GetBytes(7)).ldc);
        SurrenderDeclinedMessage declined = new SurrenderDeclinedMessage(new byte[8]);
        declined.aife = 3;
        declined.aiff = 4;
        SurrenderDeclinedMessage declinedRead = new SurrenderDeclinedMessage(declined.Serialize());
        Assert.Equal(3, declinedRead.aife);
        Assert.Equal(4, declinedRead.aiff);
        Assert.Empty(new GameEndStateMessage(new byte[] { 1, 2 }).Serialize());
    }

    [Fact]
    public void TheSecureBufferPadsWritesPastItsEndAndRefusesReadsOutsideIt()
    {
        SecureStringBuffer buffer = new SecureStringBuffer();
        byte value = 255;
        buffer.WriteAt(2, ref value);
        byte read;
        buffer.ReadAt(2, out read);
        Assert.Equal(255, read);
        buffer.ReadAt(0, out read);
        Assert.Equal(0, read);
        Assert.Equal(3, buffer.GetLength());
        Assert.Throws<ArgumentOutOfRangeException>(() => buffer.ReadAt(3, out read));
        buffer.Clear();
        Assert.Equal(0, buffer.GetLength());
        buffer.Dispose();
    }
}
