using System;
using System.Collections.Generic;
using System.IO;
using RCNetwork.Events;
using Simulation;
using Simulation.Hardware.Weapons;
using UnityEngine;
using UnityEngine.Networking;
using Xunit;

public sealed class LobbyTests
{
    private static GameHost JoinBattle(string address, string matchId)
    {
        Authentication.User.Instance().Username = "pilot";
        GameHost host = new GameHost();
        MatchInfo match = new MatchInfo();
        match.details.matchId = matchId;
        match.details.hostAddress = address;
        match.details.hostPort = 7777;
        match.details.networkConfig = new NetworkConfig();
        host.container.Build<ConnectionSettings>().SetMatchInfo(match);
        host.container.Build<INetworkEventSource>();
        host.RunFrames(1);
        return host;
    }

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
            BinaryReader validation = new BinaryReader(new MemoryStream(Assert.Single(server.received).data));
            Assert.Equal((short)NetworkEvent.ValidateGameGuid, server.received[0].msgType);
            Assert.Equal(0, validation.ReadInt32());
            Assert.Equal("match-7", validation.ReadString());
            Assert.Equal("pilot", validation.ReadString());

            server.Send((short)NetworkEvent.WarnPlayer, Warning(ServerErrorCode.STR_ERR_CUSTOM_STRING, "server restarts"));
            host.RunFrames(1);
            Assert.Contains("Multiplayer: STR_ERR_CUSTOM_STRING_HEADER", host.Log);
            Assert.Contains("error_header: server restarts", host.Log);
            GuiHandler screens = host.container.Build<GuiHandler>();
            Assert.Equal(ShortCutMode.NoKeyboardInputAllowed, screens.CurrentShortCutMode());

            server.Send((short)NetworkEvent.GameLost, new byte[] { 3 });
            host.RunFrames(1);
            Assert.Equal(GameStateResult.Lost, host.container.Build<wf>().result);
            Assert.False(host.container.Build<HudService>().visible);
            Assert.Equal(ShortCutMode.OnlyEsc, screens.CurrentShortCutMode());
            Assert.Equal((byte)3, host.container.Build<doj>().endState);
            Assert.True(host.container.Build<PanelControllerService>().panelShown);
        }
    }

    [Fact]
    public void InPitTheGameTimeMessageShowsTheResultsAndResetsTheReadyState()
    {
        InMode(GameModeType.Pit, (host, server) =>
        {
            host.container.Build<ReadyStateChecker>().ready = true;
            host.container.Build<HudService>().ShowHud(false);
            byte[] results = new byte[8];
            BitConverter.GetBytes(12).CopyTo(results, 0);
            BitConverter.GetBytes(-4).CopyTo(results, 4);
            server.Send((short)NetworkEvent.CurrentGameTime, results);
            host.RunFrames(1);

            ResultsPresenter panel = host.container.Build<ResultsPresenter>();
            Assert.True(panel.shown);
            Assert.Equal(new[] { 12, -4 }, panel.results);
            Assert.False(host.container.Build<ReadyStateChecker>().IsReady());
            Assert.True(host.container.Build<HudService>().visible);
        });
    }

    private static void InMode(GameModeType mode, Action<GameHost, BattleServer> act)
    {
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
            Assert.Empty(NetworkClient.allClients);
            Assert.DoesNotContain("Exception", host.Log);
            Assert.Equal(ShortCutMode.OnlyEsc, host.container.Build<GuiHandler>().CurrentShortCutMode());
        }
    }

    [Fact]
    public void TheReadyToggleStopsWhereTheMatchmakingReadsItsHiddenKey()
    {
        using (GameHost host = new GameHost())
        {
            host.RunFrames(1);
            Assert.ThrowsAny<Exception>(() => host.container.Build<CommandFactory>().Build<ToggleCommand>());
        }
    }

    [Fact]
    public void TheSurrenderCooldownIsShownCountedDownAndHidden()
    {
        using (BattleServer server = new BattleServer("battle.test", 7777))
        using (GameHost host = JoinBattle("battle.test", "m"))
        {
            SurrenderCooldownView view = GameObject.Find("SurrenderCooldownView").GetComponent<SurrenderCooldownView>();
            host.container.Build<CooldownService>().xti(1, 0.25f);
            Assert.True(view.cooldownLabel.gameObject.activeSelf);
            Assert.Equal("1", view.cooldownLabel.text);
            host.RunFrames(1);
            Assert.True(view.cooldownLabel.gameObject.activeSelf);
            host.RunFrames(2);
            Assert.False(view.cooldownLabel.gameObject.activeSelf);
        }
    }

    [Fact]
    public void TheLocalPlayersLightFlipsOnAPressAndARemotePlayersFollowsItsInput()
    {
        using (BattleServer server = new BattleServer("battle.test", 7777))
        using (GameHost host = JoinBattle("battle.test", "m"))
        {
            HeadLightToggler lights = host.container.Build<HeadLightToggler>();
            InputWrapper local = new GameObject("Local").AddComponent<MachineInputWrapper>();
            InputWrapper remote = new GameObject("Remote").AddComponent<MachineInputWrapper>();
            FrameEventSource frames = host.container.Build<FrameEventSource>();
            frames.abqe(new ced(0, 0, false, TargetType.Player, new cey { inputWrappers = new[] { local } }, null));
            frames.abqe(new ced(5, 1, true, TargetType.Player, new cey { inputWrappers = new[] { remote } }, null));

            local.toggleLight = true;
            host.RunFrames(2);
            Assert.False(lights.IsLightOn(0));
            local.toggleLight = false;
            host.RunFrames(1);
            local.toggleLight = true;
            host.RunFrames(1);
            Assert.True(lights.IsLightOn(0));
            Assert.False(lights.IsLightOn(5));
        }
    }

    [Fact]
    public void AScoreSetBeforeTheMatchStartsIsReportedForItsMode()
    {
        using (GameHost host = new GameHost())
        {
            MatchInfo match = new MatchInfo();
            host.container.Build<ConnectionSettings>().SetMatchInfo(match);
            host.RunFrames(1);
            host.container.Build<ProgressReporter>().SetScore((int)GameModeType.Normal, 40);
            PanelControllerService settings = host.container.Build<PanelControllerService>();
            settings.ApplySettings(new CommandSettings("m", true, GameModeType.Normal));
            settings.ApplySettings(new CommandSettings());
            Assert.Equal(new[] { 40, 0 }, GarageStatistics.designEvents["Normal"]);
        }
    }

    [Fact]
    public void RaisingTheVolumeRestartsTheMusicAndThePenultimateRoundStartsTheEndGameLoop()
    {
        using (GameHost host = new GameHost())
        {
            host.RunFrames(1);
            MusicLoopController loop = host.container.Build<MusicLoopController>();
            MusicManager music = new MusicManager();
            loop.OnMusicManager(music);
            host.container.Build<AudioEventSource>().SetVolume(0f);
            Assert.False(music.playing);
            host.container.Build<AudioEventSource>().SetVolume(0.5f);
            Assert.True(music.playing);

            loop.SetRemainingRounds(3);
            loop.UpdateRoundState(1);
            Assert.False(music.endGameLoop);
            loop.UpdateRoundState(2);
            Assert.True(music.endGameLoop);
        }
    }

    [Fact]
    public void TheProgressRequestSendsTheCustomizationsBinarySerialised()
    {
        ProgressUpdateRequest request = (ProgressUpdateRequest)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(ProgressUpdateRequest));
        request.Inject(new Dictionary<uint, uint> { { 26, 2 } });
        ExitGames.Client.Photon.OperationRequest sent = (ExitGames.Client.Photon.OperationRequest)typeof(ProgressUpdateRequest)
            .GetMethod("CreateRequest", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(request, null);
#pragma warning disable SYSLIB0011
        object read = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(new MemoryStream((byte[])sent.Parameters[72]));
#pragma warning restore SYSLIB0011
        Assert.Equal(new Dictionary<uint, uint> { { 26, 2 } }, read);
        Assert.Equal(64, sent.OperationCode);
    }
}
