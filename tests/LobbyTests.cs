/*
 * Joins a battle on a BattleServer at a given address and port, sends network events, and checks
 * the client's replies, log, dialogs, screen state and services. JoinBattle sets the static user
 * name, hands the container a MatchInfo and runs one frame to connect. InMode sets a game mode for
 * a single test and then restores the default settings.
 */
using System;
using System.IO;
using RCNetwork.Events;
using Simulation;
using UnityEngine;
using UnityEngine.Networking;
using Xunit;

public sealed class LobbyTests
{
    internal static GameHost JoinBattle(string address, string matchId)
    {
        // The user name is static and appears in the validation message the server receives.
        Authentication.User.Instance().Username = "pilot";
        GameHost host = new GameHost();
        MatchInfo match = new MatchInfo();
        match.details.matchId = matchId;
        match.details.hostAddress = address;
        match.details.hostPort = 7777;
        match.details.networkConfig = new NetworkConfig();
        host.container.Build<ConnectionSettings>().SetMatchInfo(match);
        // Built only for its effect, so the network event source exists before the first frame
        // runs.
        host.container.Build<INetworkEventSource>();
        host.RunFrames(1);
        return host;
    }

    /// <summary>
    /// Lays out a WarnPlayer payload the way the client reads it: the reason as an Int32, then the
    /// message as BinaryWriter's length-prefixed string.
    /// </summary>
    private static byte[] Warning(ServerErrorCode reason, string message)
    {
        MemoryStream stream = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(stream);
        writer.Write((int)reason);
        writer.Write(message);
        return stream.ToArray();
    }

    [Fact]
    public void TheJoinedBattlesMessagesRunTheirCommands()
    {
        using (BattleServer server = new BattleServer("battle.test", 7777))
        using (GameHost host = JoinBattle("battle.test", "match-7"))
        {
            Assert.True(server.received.Count == 1, host.Log);
            // The only message is ValidateGameGuid, holding the Int32 0, the match id and then the
            // user name, read back in the order they were written.
            BinaryReader validation = new BinaryReader(new MemoryStream(Assert.Single(server.received).data));
            Assert.Equal((short)NetworkEvent.ValidateGameGuid, server.received[0].msgType);
            Assert.Equal(0, validation.ReadInt32());
            Assert.Equal("match-7", validation.ReadString());
            Assert.Equal("pilot", validation.ReadString());

            // A custom-string warning logs its header key and puts the message in the dialog body.
            // OK closes the dialog and leaves keyboard shortcuts off.
            server.Send((short)NetworkEvent.WarnPlayer, Warning(ServerErrorCode.STR_ERR_CUSTOM_STRING, "server restarts"));
            host.RunFrames(1);
            Assert.Contains("Multiplayer: STR_ERR_CUSTOM_STRING_HEADER", host.Log);
            Assert.Equal("server restarts", GameObject.Find("Body").GetComponent<UILabel>().text);
            UICamera.Click(GameObject.Find("OK"));
            Assert.Null(GameObject.Find("ConfirmationDialog"));
            GuiHandler screens = host.container.Build<GuiHandler>();
            Assert.Equal(ShortCutMode.NoKeyboardInputAllowed, screens.CurrentShortCutMode());

            // GameLost with end state 3 marks the game lost, hides the HUD, allows only Esc and
            // shows the panel.
            server.Send((short)NetworkEvent.GameLost, new byte[] { 3 });
            host.RunFrames(1);
            Assert.Equal(GameStateResult.Lost, host.container.Build<GameState>().result);
            Assert.False(host.container.Build<HudService>().visible);
            Assert.Equal(ShortCutMode.OnlyEsc, screens.CurrentShortCutMode());
            Assert.Equal((byte)3, host.container.Build<ActiveMatch>().endState);
            Assert.True(host.container.Build<PanelControllerService>().panelShown);
        }
    }

    [Fact]
    public void InPitTheGameTimeMessageShowsTheResultsAndTheHud()
    {
        InMode(GameModeType.Pit, (host, server) =>
        {
            server.Send((short)NetworkEvent.GameLost, new byte[] { 3 });
            host.RunFrames(1);
            Assert.False(host.container.Build<HudService>().visible);
            // Two Int32s in BitConverter's byte order, 12 at offset 0 and -4 at offset 4, which
            // the panel reads back as {12, -4} before the HUD shows again.
            byte[] results = new byte[8];
            BitConverter.GetBytes(12).CopyTo(results, 0);
            BitConverter.GetBytes(-4).CopyTo(results, 4);
            server.Send((short)NetworkEvent.CurrentGameTime, results);
            host.RunFrames(1);

            ResultsPresenter panel = host.container.Build<ResultsPresenter>();
            Assert.True(panel.shown);
            Assert.Equal(new[] { 12, -4 }, panel.results);
            Assert.True(host.container.Build<HudService>().visible);
        });
    }

    private static void InMode(GameModeType mode, Action<GameHost, BattleServer> act)
    {
        // ApplySettings runs on an instance the container does not build, so the mode reaches the
        // host through shared state. The finally block applies the default settings again so that
        // later tests do not run in this mode.
        PanelControllerService settings = new PanelControllerService();
        settings.ApplySettings(new CommandSettings("pit", false, mode));
        try
        {
            using (BattleServer server = new BattleServer("battle.test", 7777))
            using (GameHost host = JoinBattle("battle.test", "pit"))
            {
                act(host, server);
            }
        }
        finally
        {
            settings.ApplySettings(new CommandSettings());
        }
    }

    [Fact]
    public void WithNoServerAtTheMatchsAddressTheBattleDoesNotStart()
    {
        using (GameHost host = JoinBattle("nowhere.test", "lost"))
        {
            // With nothing at the address, no client is created, no exception is logged and only
            // Esc works.
            Assert.Empty(NetworkClient.allClients);
            Assert.DoesNotContain("Exception", host.Log);
            Assert.Equal(ShortCutMode.OnlyEsc, host.container.Build<GuiHandler>().CurrentShortCutMode());
        }
    }

    [Fact]
    public void TheLobbyStartUpGoesPastItsWaitOnceTheBattleIsUpAndItsHiddenStringStopIsLogged()
    {
        using (BattleServer server = new BattleServer("battle.test", 7777))
        using (GameHost host = JoinBattle("battle.test", "m"))
        {
            // With the default settings, the one frame of JoinBattle against a live server is
            // enough for the start-up to pass its wait.
            Assert.Contains("StartupSequence", host.Log);
            Assert.Contains("Framework initialized", host.Log);
        }
    }

    [Fact]
    public void OutsideTheTestModeTheLoadingScreensConfirmTakesTheStartUpPastItsWait()
    {
        InMode(GameModeType.Normal, (host, server) =>
        {
            // In Normal mode, the start-up is still waiting after another frame and goes on only
            // after the loading screen's confirm is clicked.
            host.RunFrames(1);
            Assert.DoesNotContain("StartupSequence", host.Log);
            UICamera.Click(GameObject.Find("LoadingScreenConfirm"));
            host.RunFrames(1);
            Assert.Contains("StartupSequence", host.Log);
        });
    }

    [Fact]
    public void TheSurrenderCooldownLastsAsTheServerSetsAndIsShownWhileAnyRuns()
    {
        InMode(GameModeType.Normal, (host, server) =>
        {
            UILabel label = GameObject.Find("SurrenderCooldownView").GetComponent<SurrenderCooldownView>().cooldownLabel;
            // SetSurrenderTimes carries two floats and SurrenderDeclined two Int32s, and both
            // messages are queued before the frame that handles them.
            server.Send((short)NetworkEvent.SetSurrenderTimes, Bytes(BitConverter.GetBytes(9f), BitConverter.GetBytes(0.25f)));
            server.Send((short)NetworkEvent.SurrenderDeclined, Bytes(BitConverter.GetBytes(3), BitConverter.GetBytes(1)));
            host.RunFrames(1);
            Assert.True(label.gameObject.activeSelf);
            Assert.Equal("1", label.text);
            // After a second decline, the label stays up for two more frames and is hidden on the
            // third.
            server.Send((short)NetworkEvent.SurrenderDeclined, Bytes(BitConverter.GetBytes(4), BitConverter.GetBytes(2)));
            host.RunFrames(1);
            Assert.True(label.gameObject.activeSelf);
            host.RunFrames(1);
            Assert.True(label.gameObject.activeSelf);
            host.RunFrames(1);
            Assert.False(label.gameObject.activeSelf);
        });
    }

    private static byte[] Bytes(byte[] first, byte[] second)
    {
        return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(first, second));
    }
}
