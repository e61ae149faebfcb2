/*
 * Drives the program's battle side frame by frame against an in-process BattleServer. Each test
 * builds a Battle, which names the user, applies match settings, gives a GameHost the match's
 * address and port and runs one frame. The test then sends server messages built value by value
 * with BinaryWriter. After the frame that follows each message, it checks services from the host's
 * container, objects found by name and entries in the host's log. Disposing a Battle tears down
 * the host and the server and applies a default CommandSettings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RCNetwork.Events;
using Simulation.Hardware.Weapons;
using UnityEngine;
using UnityEngine.Networking;
using Xunit;

public sealed class BattleTests
{
    /// <summary>
    /// Send writes these in order: the int 40, which the first test expects as the local base's
    /// first block Armor, then two groups of three and four floats, (10,0,5) with (0,0,0,1) and
    /// (-10,0,5) with (0,1,0,0); the tests expect base 0 at the first group's x and z.
    /// </summary>
    private static readonly object[] Bases = { 40, 10f, 0f, 5f, 0f, 0f, 0f, 1f, -10f, 0f, 5f, 0f, 1f, 0f, 0f };

    /// <summary>
    /// The program started and joined to the battle server's stand-in at the match's address, in
    /// the match's mode as the matchmaking leaves it.
    /// </summary>
    private sealed class Battle : IDisposable
    {
        /// <summary>
        /// A field initializer, so it listens before the constructor builds the GameHost; the
        /// address and port must equal hostAddress and hostPort below, since NetworkClient.Connect
        /// matches both exactly.
        /// </summary>
        public readonly BattleServer server = new BattleServer("battle.test", 7777);
        public readonly GameHost host;

        public Battle()
        {
            Authentication.User.Instance().Username = "pilot";
            new PanelControllerService().ApplySettings(new CommandSettings("match", false, GameModeType.Normal));
            host = new GameHost();
            MatchInfo match = new MatchInfo();
            match.details.matchId = "match";
            match.details.hostAddress = "battle.test";
            match.details.hostPort = 7777;
            match.details.networkConfig = new NetworkConfig();
            host.container.Build<ConnectionSettings>().SetMatchInfo(match);
            host.container.Build<INetworkEventSource>();
            // This frame runs before any message is sent; the last test expects its start-up log
            // entries to be present already.
            host.RunFrames(1);
        }

        public T Get<T>()
        {
            return host.container.Build<T>();
        }

        /// <summary>
        /// The server sends the message, written value by value; the client reads it the next frame.
        /// </summary>
        public void Send(NetworkEvent eventCode, params object[] values)
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            foreach (object value in values)
            {
                // The boxed type picks the encoding: int and float take 4 bytes, bool 1, and a
                // string a length prefix then UTF-8. Anything else is unboxed as byte and any
                // other type throws InvalidCastException, so callers pass enums as int and
                // coordinates as byte.
                if (value is int i) writer.Write(i);
                else if (value is float f) writer.Write(f);
                else if (value is bool b) writer.Write(b);
                else if (value is string s) writer.Write(s);
                else writer.Write((byte)value);
            }
            // BattleServer.Send only enqueues a new NetworkMessage, sharing this byte array, on
            // each connected client; nothing handles it until the frame run next.
            server.Send((short)eventCode, stream.ToArray());
            host.RunFrames(1);
        }

        /// <summary>
        /// The server registers the player's machine, of size (2,2,1) and centre (0,1,0): its cubes
        /// in a row along x, 100 health each.
        /// </summary>
        public void Register(int machineId, int playerId, int team, string owner, int cubes)
        {
            List<object> values = new List<object> { machineId, playerId, team, owner, 2f, 2f, 1f, 0f, 1f, 0f };
            for (int x = 0; x < cubes; x++)
            {
                // Each cube adds three byte coordinates and an int health; with cubes 7 the cells
                // run (0,0,0) to (6,0,0), matching the (6,0,0) where the sound test expects cube
                // 6's sound.
                values.AddRange(new object[] { (byte)x, (byte)0, (byte)0, 100 });
            }
            Send(NetworkEvent.RegisterExistingMachine, values.ToArray());
        }

        /// <summary>
        /// The server hits or destroys cubes of a target, each given as its x cell and health left.
        /// </summary>
        public void Hit(NetworkEvent eventCode, int shooterId, int targetId, TargetType type, bool protonium, bool final, params int[] cubes)
        {
            List<object> values = new List<object> { shooterId, targetId, (int)type, protonium, final };
            for (int i = 0; i < cubes.Length; i += 2)
            {
                // The cubes are read in pairs, x then health: 0, 95, 1, 50 gives cell (0,0,0) at
                // 95 and (1,0,0) at 50; an odd count makes cubes[i + 1] throw
                // IndexOutOfRangeException.
                values.AddRange(new object[] { (byte)cubes[i], (byte)0, (byte)0, cubes[i + 1] });
            }
            Send(eventCode, values.ToArray());
        }

        public void Dispose()
        {
            host.Dispose();
            // The server's Dispose shuts down any client still connected and leaves the listening
            // list. BattleServer.Find returns the first listener matching address and port, so a
            // server left there would take the next test's client.
            server.Dispose();
            new PanelControllerService().ApplySettings(new CommandSettings());
        }
    }

    private static void Assert3(Vector3 expected, Vector3 actual)
    {
        // Vector3's == counts points within about 1e-5 as equal, so computed floats such as -1.9
        // match; the message prints one decimal, so two different vectors can read alike.
        Assert.True(expected == actual, expected + " != " + actual);
    }

    private static bool SoundsAt(string eventName, Vector3 position)
    {
        // True when any Transform in the scene sits at the point, by that same tolerant ==, and
        // Fabric's EventManager reports the event active on its GameObject.
        return Array.Exists(UnityEngine.Object.FindObjectsOfType<Transform>(), t => t.position == position && Fabric.EventManager.Instance.IsEventActive(eventName, t.gameObject));
    }

    [Fact]
    public void TheTeamBaseMessagePlacesTheLocalBaseWithItsCubesUpToItsHiddenMarkerName()
    {
        using (Battle battle = new Battle())
        {
            battle.Send(NetworkEvent.TeamBase, Bases);
            battle.Send(NetworkEvent.TeamBase, Bases);

            Assert.Contains("SpawnBaseCommand.AttachTeamMarker", battle.host.Log);
            MachineData local = battle.Get<UiEventSource>().GetBase(0);
            Assert.True(local.root.activeSelf);
            Assert.Equal(40, local.blocks[0].Armor);
            Assert3(new Vector3(10f, -1.9f, 5f), local.root.transform.position);
            Assert3(new Vector3(10f, -1.9f, 5f), local.root.GetComponentInChildren<Collider>().transform.position);
            Assert.True(battle.Get<TargetRegistry>().IsOnLocalTeam(TargetType.TeamBase, 0));
            Assert.False(battle.Get<UiEventSource>().GetBase(1).root.activeSelf);
        }
    }

    [Fact]
    public void TheCapturePointsStopAtTheirHiddenPrefabNameBeforeAnyIsMade()
    {
        using (Battle battle = new Battle())
        {
            // Two capture points, ids 21 and 22, each followed by three and four floats; none may
            // then be registered at index 0 or marked on the minimap.
            battle.Send(NetworkEvent.RegisterCapturePoints, 21, 0f, 0f, 0f, 0f, 0f, 0f, 1f, 22, 0f, 0f, 50f, 0f, 0f, 0f, 1f);

            Assert.Contains("CapturePointSpawnCommand", battle.host.Log);
            Assert.False(battle.Get<TargetRegistry>().IsTargetOfType(TargetType.CapturePoint, 0));
            Assert.Empty(((MinimapPresenter)battle.Get<IMinimapPresenter>()).markerPositions);
        }
    }

    [Fact]
    public void TheServersSpawnRequestBuildsAnObjectAtItsCell()
    {
        using (Battle battle = new Battle())
        {
            battle.Send(NetworkEvent.StopNanoBeam, 4, (byte)1, (byte)2, (byte)3);
            Assert3(new Vector3(1f, 2f, 3f), GameObject.Find("4").transform.position);
        }
    }

    [Fact]
    public void DestroyedBaseCubesGoToTheTalliesRewardsAndInventoryProtoniumToTheServerAndHitsToTheScoreARobotsOnlyToItsTint()
    {
        using (Battle battle = new Battle())
        {
            battle.Send(NetworkEvent.TeamBase, Bases);
            battle.Register(5, 2, 1, "enemy", 3);
            // Shooter 7 destroys cell 0 of robot 5 with the final flag set: the cube's tint health
            // must drop to 0, yet no tally, reward or inventory entry may appear.
            battle.Hit(NetworkEvent.DestroyCube, 7, 5, TargetType.Player, false, true, 0, 0);
            TeamBaseStateService state = battle.Get<TeamBaseStateService>();
            Assert.Equal(0f, GameObject.Find("enemy").GetComponentsInChildren<MachinePartColorUpdater>(false)[0].health);
            Assert.Empty(state.destroyedCubes);
            Assert.Empty(battle.Get<ProtoniumRewardService>().rewards);
            Assert.Empty(battle.Get<InventoryService>().inventories);

            // Three base hits by shooter 7: the first, without the final flag, leaves the base
            // standing; after the final one and the protonium one, the tally and rewards hold 2
            // for shooter 7.
            battle.Hit(NetworkEvent.DestroyCube, 7, 0, TargetType.TeamBase, false, false, 0, 0);
            Assert.False(state.baseDestroyed);
            battle.Hit(NetworkEvent.DestroyCube, 7, 0, TargetType.TeamBase, false, true, 0, 0);
            battle.Hit(NetworkEvent.DestroyCube, 7, 0, TargetType.TeamBase, true, false, 0, 0);
            Assert.Equal(2, state.destroyedCubes[7]);
            Assert.True(state.baseDestroyed);
            Assert.Equal(2, battle.Get<ProtoniumRewardService>().rewards[7]);
            Assert.Equal(2, battle.Get<InventoryService>().inventories[7].Count);
            NetworkMessage award = Assert.Single(battle.server.received, m => m.msgType == (short)NetworkEvent.AwardTeamBaseProtoniumDestroyedRequest);
            BinaryReader reader = new BinaryReader(new MemoryStream(award.data));
            Assert.Equal(new[] { 0, 0, 1, 0 }, new[] { reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32() });

            // Shooter 9 hits two cells and robot 5 hits itself once; the score must hold one per
            // cell for 9, 2 in all, and nothing for 5.
            battle.Hit(NetworkEvent.DamageCube, 9, 5, TargetType.Player, false, false, 0, 95, 1, 50);
            battle.Hit(NetworkEvent.DamageCube, 5, 5, TargetType.Player, false, false, 2, 10);
            Assert.Equal(new Dictionary<int, int> { { 9, 2 } }, battle.Get<ScoreService>().scores);
        }
    }

    [Fact]
    public void DestroyedCubesAndMachinesSoundWhereTheyWereAndAKillStopsAtItsHiddenEventName()
    {
        using (Battle battle = new Battle())
        {
            battle.Register(5, 2, 1, "enemy", 7);
            // The destroyed cell 6 must sound at that cube's point, and the whole machine's
            // destruction below at the origin.
            battle.Hit(NetworkEvent.DestroyCube, 9, 5, TargetType.Player, false, false, 6, 0);
            Assert.True(SoundsAt("CubesDestroyed_1_5", new Vector3(6f, 0f, 0f)));

            battle.Send(NetworkEvent.MachineDestroyedConfirmed, 5);
            Assert.True(SoundsAt("CubesDestroyed_6_14", Vector3.zero));

            Assert.DoesNotContain("HandleInstancePair", battle.host.Log);
            battle.Send(NetworkEvent.ConfirmedKill, 5, 0);
            Assert.Contains("CubeDestroyedAudioHandler.HandleInstancePair", battle.host.Log);
        }
    }

    [Fact]
    public void ARespawnResetsTheTalliesCountsTheDeathAndShowsTheHealEffectUpToItsHiddenFlag()
    {
        using (Battle battle = new Battle())
        {
            battle.Send(NetworkEvent.TeamBase, Bases);
            battle.Register(5, 2, 0, "pilot", 1);
            battle.Hit(NetworkEvent.DestroyCube, 5, 0, TargetType.TeamBase, false, false, 0, 0);
            TeamBaseStateService state = battle.Get<TeamBaseStateService>();
            Assert.Equal(1, state.destroyedCubes[5]);

            // Respawning machine 5, owned by the local user, must clear the tally and rewards and
            // count one death; machine 8, never registered, gets no death entry.
            battle.Send(NetworkEvent.FreeRespawnPoint, 5, 0);
            Assert.Contains("RespawnHealEffectHandler.ShowHealEffect", battle.host.Log);
            Assert.Empty(state.destroyedCubes);
            Assert.Empty(battle.Get<ProtoniumRewardService>().rewards);
            Assert.Equal(1, battle.Get<PlayerDeathService>().deaths[5]);
            battle.Send(NetworkEvent.FreeRespawnPoint, 8, 0);
            Assert.False(battle.Get<PlayerDeathService>().deaths.ContainsKey(8));
            Transform effect = GameObject.Find("RespawnHealEffect(Clone)").transform;
            Assert.Same(GameObject.Find("pilot").transform, effect.parent);
            // The same point as the centre Register sends, with the effect scaled three times.
            Assert3(new Vector3(0f, 1f, 0f), effect.position);
            Assert3(Vector3.one * 3f, effect.localScale);
        }
    }

    [Fact]
    public void AFreeSpawnPointSpawnsARegisteredPlayersMachineAfterItsSecondsAndNoUnknownOne()
    {
        using (Battle battle = new Battle())
        {
            battle.Register(5, 2, 1, "enemy", 1);
            HeadLightToggler lights = battle.Get<HeadLightToggler>();
            // Machine 8 is unknown; player 2 has no light state yet, so IsLightOn throws until the
            // later frames have run.
            battle.Send(NetworkEvent.FreeSpawnPoint, 8, 0);
            battle.Send(NetworkEvent.FreeSpawnPoint, 5, 1);
            Assert.Throws<KeyNotFoundException>(() => lights.IsLightOn(2));

            battle.host.RunFrames(12);
            Assert.True(lights.IsLightOn(2));
            Assert.DoesNotContain("SpawnEntity", battle.host.Log);
        }
    }

    [Fact]
    public void EachTeamsBaseStatsReachTheirLabel()
    {
        using (Battle battle = new Battle())
        {
            battle.Send(NetworkEvent.TeamBaseState, 12, 3);
            TeamBaseStatsView view = GameObject.Find("TeamBaseStatsView").GetComponent<TeamBaseStatsView>();
            Assert.Equal("12", view.localTeamLabel.text);
            Assert.Equal("3", view.enemyTeamLabel.text);
        }
    }

    [Fact]
    public void TheBattlesStartLogsTheHiddenKeywordsAndKeysYetDamagedPartsOfMachinesAndBasesAreTinted()
    {
        using (Battle battle = new Battle())
        {
            Assert.Contains("MachineHealthPresenter.SetShaderKeywords", battle.host.Log);
            Assert.Contains("CharacterInputMapper.BuildDefaultMap", battle.host.Log);

            battle.Register(5, 2, 1, "enemy", 3);
            battle.Hit(NetworkEvent.DamageCube, 9, 5, TargetType.Player, false, false, 0, 95, 1, 50);
            GameObject machine = GameObject.Find("enemy");
            // Damage leaves cell 0 at 95 and cell 1 at 50 of 100; the tints must read 0.8, 0.5 and
            // 1 for cells 0 to 2, in child order.
            Assert.Equal(new[] { 0.8f, 0.5f, 1f }, Array.ConvertAll(machine.GetComponentsInChildren<MachinePartColorUpdater>(false), c => c.health));

            battle.Send(NetworkEvent.TeamBase, Bases);
            // A base cube left at 30 must tint to 0.3 without any UpdateHealth log entry.
            battle.Hit(NetworkEvent.DamageCube, 9, 0, TargetType.TeamBase, false, false, 0, 30);
            Assert.DoesNotContain("MachineHealthPresenter.UpdateHealth", battle.host.Log);
            Assert.Equal(0.3f, battle.Get<UiEventSource>().GetBase(0).root.GetComponentInChildren<MachinePartColorUpdater>().health);
        }
    }
}
