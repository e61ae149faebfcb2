/*
 * Checks how the client answers messages from the battle server after joining: which message
 * types, channels and Int32 payloads come back, and that the replies wait for the next frame.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RCNetwork.Events;
using UnityEngine.Networking;
using Xunit;

public sealed class NetworkTests
{
    private static int[] Read(NetworkMessage message)
    {
        BinaryReader reader = new BinaryReader(new MemoryStream(message.data));
        List<int> ints = new List<int>();
        // Reads the payload as back-to-back Int32s until the end, so a length that is not a
        // multiple of four makes the last ReadInt32 throw.
        while (reader.BaseStream.Position < reader.BaseStream.Length)
        {
            ints.Add(reader.ReadInt32());
        }
        return ints.ToArray();
    }

    [Fact]
    public void TheServersPingIsAnsweredWithItsDataAndItsHealSelfIsSentBackReliably()
    {
        using (BattleServer server = new BattleServer("battle.test", 7777))
        using (GameHost host = LobbyTests.JoinBattle("battle.test", "m"))
        {
            server.received.Clear();
            server.Send((short)NetworkEvent.GetClientPings, BitConverter.GetBytes(7));
            server.Send((short)NetworkEvent.HealSelf, new byte[0]);
            // Nothing is sent back until a frame runs.
            Assert.Empty(server.received);
            host.RunFrames(1);

            Assert.Equal(2, server.received.Count);
            Assert.Equal((short)NetworkEvent.SetClientPing, server.received[0].msgType);
            Assert.Equal(Channels.DefaultUnreliable, server.received[0].channelId);
            // The ping reply goes out unreliable with 1, 7, 7, and HealSelf returns on the
            // reliable channel with 0.
            Assert.Equal(new[] { 1, 7, 7 }, Read(server.received[0]));
            Assert.Equal((short)NetworkEvent.HealSelf, server.received[1].msgType);
            Assert.Equal(Channels.DefaultReliable, server.received[1].channelId);
            Assert.Equal(new[] { 0 }, Read(server.received[1]));
        }
    }
}
