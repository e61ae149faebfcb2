using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using RCNetwork.Events;
using Simulation.Hardware.Weapons;
using Svelto.DataStructures;
using Svelto.IoC;
using UnityEngine;
using UnityEngine.Networking;
using Xunit;

public sealed class BattleTests
{
    private sealed class Probe
    {
        [Inject] internal TargetLookup Targets { get; set; }
        [Inject] internal FrameworkEventBus Machines { get; set; }
    }

    /// <summary>
    /// The program started and in battle: its first frame run, its client joined to the battle
    /// server's stand-in.
    /// </summary>
    private sealed class Battle : IDisposable
    {
        public readonly BattleServer server = new BattleServer("battle.test", 7777);
        public readonly GameHost host = new GameHost();
        public readonly GameEventBus bus;
        public readonly CommandFactory commands;
        private readonly MessageRouter2 _router;

        public Battle()
        {
            NetworkClient client = new NetworkClient();
            client.Connect("battle.test", 7777);
            bus = host.container.Build<GameEventBus>();
            commands = host.container.Build<CommandFactory>();
            _router = new MessageRouter2(client);
            new ClientEventBinder(client, (INetworkEntityRegistry)bus);
            host.RunFrames(1);
        }

        public T Get<T>()
        {
            return host.container.Build<T>();
        }

        /// <summary>
        /// The server sends the message; what the client's commands throw is returned.
        /// </summary>
        public Exception Receive(NetworkEvent eventCode, params object[] values)
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            foreach (object value in values)
            {
                if (value is int i) writer.Write(i);
                else if (value is float f) writer.Write(f);
                else writer.Write((byte)value);
            }
            server.Send((short)eventCode, stream.ToArray());
            return Record.Exception(() => _router.Poll());
        }

        public void Dispose()
        {
            host.Dispose();
            server.Dispose();
        }
    }

    private static FasterList<BlockInfo> Blocks(int count, int maxHealth = 100)
    {
        FasterList<BlockInfo> blocks = new FasterList<BlockInfo>();
        for (int i = 0; i < count; i++)
        {
            GameObject cube = new GameObject("Cube" + i);
            cube.AddComponent<MachinePartColorUpdater>();
            BlockInfo block = new BlockInfo(cube.AddComponent<CubeInstance>(), new CubeTypeData());
            block.GridPosition = new Byte3((byte)i, 0, 0);
            block.MaxHealth = block.CurrentHealth = maxHealth;
            blocks.Add(block);
        }
        return blocks;
    }

    private static MachineGrid Grid(FasterList<BlockInfo> blocks)
    {
        MachineGrid grid = new MachineGrid();
        foreach (BlockInfo block in blocks)
        {
            grid.AddCellObject(block.GridPosition, block, block.GetCube().gameObject);
        }
        return grid;
    }

    private static Rigidbody Body(Vector3 position)
    {
        Rigidbody body = new GameObject("Robot").AddComponent<Rigidbody>();
        body.position = position;
        return body;
    }

    private static void Assert3(Vector3 expected, Vector3 actual)
    {
        Assert.True(expected == actual, expected + " != " + actual);
    }

    [Fact]
    public void TheTeamBaseMessageSpawnsTheLocalBaseUpToItsHiddenMarkerName()
    {
        using (Battle battle = new Battle())
        {
            battle.bus.Add<TeamBaseDataMessage>(NetworkEvent.TeamBase, battle.commands.Build<SpawnBaseCommand>());
            Exception stop = battle.Receive(NetworkEvent.TeamBase, 40, 10f, 0f, 5f, 0f, 0f, 0f, 1f, -10f, 0f, 5f, 0f, 1f, 0f, 0f);

            Assert.Contains("StringTable2.GetString", stop.ToString());
            cey local = battle.Get<UiEventSource>().acug(0);
            Assert.True(local.abds.activeSelf);
            Assert.Equal(40, local.abdo[0].zsi);
            Assert3(new Vector3(10f, -1.9f, 5f), local.abds.transform.position);
            Assert.True(battle.host.container.Inject(new Probe()).Targets.HasTarget(TargetType.TeamBase, local.abds));
            Assert.Equal(0, battle.Get<MachineLookupService>().GetPlayerId(TargetType.TeamBase, 0));
            Assert.True(battle.Get<TargetRegistry>().agwy(TargetType.TeamBase, 0));
            Assert.Same(local.abdw, battle.Get<BlockLookupService>().GetMachineGrid(TargetType.TeamBase, 0));
            Assert.Same(local.abdq[0].agin, battle.Get<RigidbodyLookupService>().aglk(TargetType.TeamBase, 0));
            Assert.False(((MinimapPresenter)battle.Get<IMinimapPresenter>()).visiblePositions[new Vector3(10f, 0f, 5f)]);
            Assert.True(local.abds.GetComponentInChildren<Collider>().enabled);
            Assert.False(local.abds.GetComponentInChildren<BaseBeamTeamSwitcher>().isEnemyBeam);
            Assert.False(battle.Get<UiEventSource>().acug(1).abds.activeSelf);
        }
    }

    [Fact]
    public void TheCapturePointsStopAtTheirHiddenPrefabNameBeforeAnyIsMade()
    {
        using (Battle battle = new Battle())
        {
            battle.bus.Add<CapturePointData>(NetworkEvent.RegisterCapturePoints, battle.commands.Build<CapturePointSpawnCommand>());
            Exception stop = battle.Receive(NetworkEvent.RegisterCapturePoints,
                21, 0f, 0f, 0f, 0f, 0f, 0f, 1f, 22, 0f, 0f, 50f, 0f, 0f, 0f, 1f, 23, 0f, 0f, 100f, 0f, 0f, 0f, 1f);

            Assert.Contains("StringTable2.GetString", stop.ToString());
            Assert.False(battle.Get<TargetRegistry>().IsTargetOfType(TargetType.CapturePoint, 0));
            Assert.Empty(((MinimapPresenter)battle.Get<IMinimapPresenter>()).markerPositions);
        }
    }

    [Fact]
    public void TheServersSpawnRequestBuildsAnObjectAtItsCellAndAnnouncesItsInstanceId()
    {
        using (Battle battle = new Battle())
        {
            List<int> spawned = new List<int>();
            battle.Get<ObjectSpawnedDispatcher>().subscribers += (sender, instanceId) => spawned.Add(instanceId);
            battle.bus.Add<SpawnRequestData>(NetworkEvent.StopNanoBeam, battle.commands.Build<SpawnGameObjectCommand>());
            Assert.Null(battle.Receive(NetworkEvent.StopNanoBeam, 4, (byte)1, (byte)2, (byte)3));

            GameObject built = GameObject.Find("4");
            Assert3(new Vector3(1f, 2f, 3f), built.transform.position);
            Assert.Equal(new[] { built.GetInstanceID() }, spawned);
        }
    }

    [Fact]
    public void ADeclinedSurrenderStartsThePlayersOrTheOthersCooldown()
    {
        using (Battle battle = new Battle())
        {
            CooldownService cooldowns = battle.Get<CooldownService>();
            cooldowns.playerCooldown = 30f;
            cooldowns.otherCooldown = 10f;
            battle.Get<TargetRegistry>().RegisterTarget(TargetType.Player, 7, 0);
            battle.bus.Add<SurrenderDeclinedMessage>(NetworkEvent.SurrenderDeclined, battle.commands.Build<TargetSelectionCommand>());

            battle.Receive(NetworkEvent.SurrenderDeclined, 7, 1);
            battle.Receive(NetworkEvent.SurrenderDeclined, 8, 2);
            Assert.Equal(30f, cooldowns.cooldowns[1]);
            Assert.Equal(10f, cooldowns.cooldowns[2]);
        }
    }

    [Fact]
    public void DestroyedBaseCubesGoToTheBaseStateRewardsAndInventoryAndHitsOnPlayersToTheScore()
    {
        using (Battle battle = new Battle())
        {
            EventBus2 events = battle.Get<EventBus2>();
            TeamBaseStateService state = battle.Get<TeamBaseStateService>();
            FasterList<BlockInfo> cubes = Blocks(2);
            events.DispatchCubesDestroyed(new BatchUpdateData { cubes = cubes, hitOwnerId = 3, isDestroyed = true, zgy = Body(Vector3.zero) });
            Assert.False(state.baseDestroyed);
            events.DispatchCubesDestroyed(new BatchUpdateData { cubes = cubes, hitOwnerId = 3, isDestroyed = true, isProtonium = true, zgy = Body(Vector3.zero) });
            events.DispatchCubesDestroyed(new BatchUpdateData { cubes = cubes, hitOwnerId = 3, isDestroyed = true, isFinal = true });
            Assert.Equal(4, state.destroyedCubes[3]);
            Assert.True(state.baseDestroyed);
            Assert.Equal(4, battle.Get<ProtoniumRewardService>().rewards[3]);
            Assert.Equal(4, battle.Get<InventoryService>().inventories[3].Count);

            battle.Get<TargetRegistry>().RegisterTarget(TargetType.Player, 5, 1);
            WeaponEventHub weapons = battle.Get<WeaponEventHub>();
            weapons.DispatchDamage(2, 5, cubes, TargetType.Player);
            weapons.DispatchDamage(5, 5, cubes, TargetType.Player);
            weapons.DispatchDamage(2, 9, cubes, TargetType.Player);
            Assert.Equal(new Dictionary<int, int> { { 2, 2 } }, battle.Get<ScoreService>().scores);
        }
    }

    [Fact]
    public void RemovedProtoniumCubesAreSentToTheServerForTheirReward()
    {
        using (Battle battle = new Battle())
        {
            FasterList<BlockInfo> cubes = Blocks(3);
            cubes[0].GetCube().cubeType = new CubeTypeID(26);
            EventBus2 events = battle.Get<EventBus2>();
            events.DispatchCubesRemoved(new BatchUpdateData { cubes = cubes, playerId = 5 });
            events.DispatchCubesRemoved(new BatchUpdateData { cubes = new FasterList<BlockInfo>(), playerId = 5, isProtonium = true });
            events.DispatchCubesRemoved(new BatchUpdateData { cubes = cubes, playerId = 5, isProtonium = true });

            NetworkMessage sent = Assert.Single(battle.server.received);
            Assert.Equal((short)NetworkEvent.AwardTeamBaseProtoniumDestroyedRequest, sent.msgType);
            BinaryReader reader = new BinaryReader(new MemoryStream(sent.data));
            Assert.Equal(new[] { 0, 5, 3, 26 }, new[] { reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32() });
        }
    }

    [Fact]
    public void TheSwitchIntoTheBattleWaitsUntilTheRewardsControllerIsStopped()
    {
        using (Battle battle = new Battle())
        {
            WorldSwitchPresenter worldSwitch = (WorldSwitchPresenter)battle.Get<IWorldSwitchPresenter>();
            worldSwitch.SwitchWorld(WorldSwitchMode.SimulationMP);
            battle.host.RunFrames(3);
            Assert.True(worldSwitch.IsSwitching());

            battle.Get<TeamBaseRewardsController>().Stop();
            battle.host.RunFrames(2);
            Assert.False(worldSwitch.IsSwitching());
        }
    }

    [Fact]
    public void ARespawnResetsTheLifesTalliesCountsTheDeathAndShowsTheHealEffectUpToItsHiddenFlag()
    {
        using (Battle battle = new Battle())
        {
            TeamBaseStateService state = battle.Get<TeamBaseStateService>();
            state.OnCubesDestroyed(5, Blocks(2));
            battle.Get<ProtoniumRewardService>().AwardForDestroyedCubes(5, Blocks(2), false);
            battle.Get<MachineLookupService>().AddPlayer(TargetType.Player, 5, 2);
            battle.Get<TargetRegistry>().RegisterTarget(TargetType.Player, 5, 0);
            Rigidbody body = Body(new Vector3(4f, 0f, 0f));
            battle.Get<RigidbodyLookupService>().agli(TargetType.Player, 2, body);
            // The machine record, as the machine spawner (not among the game's files) would keep it.
            cey machine = new cey { abdx = new cho { acep = new Vector3(2f, 2f, 1f), aceq = new Vector3(0f, 1f, 0f) } };
            FrameworkEventBus machines = battle.host.container.Inject(new Probe()).Machines;
            ((Dictionary<int, cey>)typeof(FrameworkEventBus).GetField("players", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(machines))[2] = machine;

            Exception stop = Record.Exception(() => battle.Get<FrameEventSource>().DispatchTargetHit(new TargetHitData { targetId = 5 }));

            Assert.Contains("StringTable2.GetString", stop.ToString());
            Assert.Empty(state.destroyedCubes);
            Assert.Empty(battle.Get<ProtoniumRewardService>().rewards);
            Assert.Equal(1, battle.Get<PlayerDeathService>().deaths[5]);
            GameObject effect = GameObject.Find("RespawnHealEffect(Clone)");
            Assert.Same(body.transform, effect.transform.parent);
            Assert3(new Vector3(4f, 1f, 0f), effect.transform.position);
            Assert3(Vector3.one * 3f, effect.transform.localScale);
        }
    }

    [Fact]
    public void EachTeamsBaseStatsReachTheirLabelAndAHiddenStyleHidesTheView()
    {
        using (Battle battle = new Battle())
        {
            StatsRegistry stats = battle.Get<StatsRegistry>();
            stats.UpdateStats(0, 12);
            stats.UpdateStats(1, 3);
            TeamBaseStatsView view = GameObject.Find("TeamBaseStatsView").GetComponent<TeamBaseStatsView>();
            Assert.Equal("12", view.localTeamLabel.text);
            Assert.Equal("3", view.enemyTeamLabel.text);

            battle.Get<StyleApplier>().SetStyle2(ViewStyle.Hidden);
            Assert.False(view.gameObject.activeSelf);
        }
    }

    [Fact]
    public void TheHealthPresenterStopsAtItsHiddenKeywordsYetTintsDamagedPartsOfPlayersAndBases()
    {
        using (Battle battle = new Battle())
        {
            Exception stop = Record.Exception(() => battle.Get<MachineHealthPresenter>());
            Assert.Contains("StringTable2.GetString", stop.ToString());

            FasterList<BlockInfo> robot = Blocks(3);
            robot[0].CurrentHealth = 95;
            robot[1].CurrentHealth = 50;
            robot[1].GetBlockData().isBatchable = true;
            battle.Get<MachineLookupService>().AddPlayer(TargetType.Player, 5, 2);
            battle.Get<BlockLookupService>().nll(TargetType.Player, 2, Grid(robot));
            battle.Get<WeaponEventHub>().DispatchDamage(1, 5, robot, TargetType.Player);
            Assert.Equal(new[] { 0.8f, 1f, 1f }, Array.ConvertAll(robot.ToArray(), b => b.GetCube().GetComponent<MachinePartColorUpdater>().health));

            FasterList<BlockInfo> teamBase = Blocks(1);
            teamBase[0].CurrentHealth = 30;
            battle.Get<MachineLookupService>().AddPlayer(TargetType.TeamBase, 1, 1);
            battle.Get<BlockLookupService>().nll(TargetType.TeamBase, 1, Grid(teamBase));
            battle.Get<WeaponEventHub>().DispatchHeal(1, 1, teamBase, TargetType.TeamBase);
            Assert.Equal(0.3f, teamBase[0].GetCube().GetComponent<MachinePartColorUpdater>().health);

            robot[2].CurrentHealth = 10;
            battle.Get<EventBus2>().DispatchCubesDestroyed(new BatchUpdateData { cubes = robot, Grid = Grid(robot), zgy = Body(Vector3.zero) });
            Assert.Equal(0.1f, robot[2].GetCube().GetComponent<MachinePartColorUpdater>().health);
        }
    }

    [Fact]
    public void DestroyedCubesAndMachinesSoundWhereTheyWereAndAKillStopsAtItsHiddenEventName()
    {
        using (Battle battle = new Battle())
        {
            EventBus2 events = battle.Get<EventBus2>();
            events.DispatchCubesDestroyed(new BatchUpdateData { cubes = Blocks(7), zgy = Body(new Vector3(0f, 5f, 0f)), isFinal = true });
            Assert.Null(GameObject.Find("AudioObject"));

            FasterList<BlockInfo> cubes = Blocks(7);
            cubes.Reverse();
            events.DispatchCubesDestroyed(new BatchUpdateData { cubes = cubes, zgy = Body(new Vector3(0f, 5f, 0f)) });
            GameObject audio = GameObject.Find("AudioObject");
            Assert3(new Vector3(6f, 5f, 0f), audio.transform.position);
            Assert.True(Fabric.EventManager.Instance.IsEventActive("CubesDestroyed_6_14", audio));
            audio.SetActive(false);

            battle.Get<MachineLookupService>().AddPlayer(TargetType.Player, 5, 2);
            battle.Get<BlockLookupService>().nll(TargetType.Player, 2, Grid(Blocks(60)));
            battle.Get<RigidbodyLookupService>().agli(TargetType.Player, 2, Body(new Vector3(8f, 0f, 0f)));
            events.DispatchMachineDestroyed(5);
            Assert.Same(audio, GameObject.Find("AudioObject"));
            Assert3(new Vector3(8f, 0f, 0f), audio.transform.position);
            Assert.True(Fabric.EventManager.Instance.IsEventActive("CubesDestroyed_60", audio));

            events.DispatchTargetKilled(5, 5);
            battle.Get<TargetRegistry>().RegisterTarget(TargetType.Player, 5, 0);
            Assert.Contains("StringTable2.GetString", Record.Exception(() => events.DispatchTargetKilled(5, 6)).ToString());
        }
    }

    [Fact]
    public void TheDestructionSoundIsTieredByCubeCountUpToEachInclusiveBound()
    {
        using (Battle battle = new Battle())
        {
            Dictionary<int, string> tiers = new Dictionary<int, string>
            {
                { 5, "CubesDestroyed_1_5" }, { 6, "CubesDestroyed_6_14" }, { 14, "CubesDestroyed_6_14" }, { 15, "CubesDestroyed_15_35" },
                { 35, "CubesDestroyed_15_35" }, { 36, "CubesDestroyed_36_59" }, { 59, "CubesDestroyed_36_59" }, { 60, "CubesDestroyed_60" }
            };
            foreach (KeyValuePair<int, string> tier in tiers)
            {
                battle.Get<EventBus2>().DispatchCubesDestroyed(new BatchUpdateData { cubes = Blocks(tier.Key), zgy = Body(Vector3.zero) });
                GameObject audio = GameObject.Find("AudioObject");
                Assert.True(Fabric.EventManager.Instance.IsEventActive(tier.Value, audio), tier.Key + " cubes");
                audio.SetActive(false);
            }
        }
    }
}
