using Svelto.DataStructures;
using UnityEngine;

internal sealed partial class MainCompositionRoot
{
	/// <summary>
	/// The battle: the registries of the targets in play, the battle's events, the team bases built
	/// into the arena, the minimap and the world switch, the team-base rules, the services they feed,
	/// and the presenters and handlers of the battle's effects. The commands that spawn the bases,
	/// capture points and objects are built by the machine command binder.
	/// </summary>
	partial void InstallBattle()
	{
		_container.BindSelf<TargetRegistry>();
		_container.BindSelf<RigidbodyLookupService>();
		_container.BindSelf<BlockLookupService>();
		_container.BindSelf<SceneSettingsService>();
		_container.BindSelf<ProjectilePool>();
		_container.BindSelf<TeamBaseViews>();
		_container.BindSelf<CollisionToggler>();
		_container.Bind<UiEventSource>().AsInstance(new UiEventSource(BuildTeamBase(0), BuildTeamBase(1)));
		_container.Bind<IMinimapPresenter>().AsSingle<MinimapPresenter>();
		_container.Bind<IWorldSwitchPresenter>().AsSingle<WorldSwitchPresenter>();

		_container.BindSelf<FrameEventSource>();
		_container.BindSelf<WeaponEventHub>();
		_container.BindSelf<EventDispatcherType>();
		_container.BindSelf<ObjectFactoryService>();
		_container.BindSelf<ObjectSpawnedDispatcher>();
		_container.BindSelf<StatsRegistry>();
		_container.BindSelf<HealTimeEvents>();
		_container.BindSelf<GameObjectPool>();
		_container.BindSelf<CooldownService>();

		_container.BindSelf<TeamBaseStateService>();
		_container.BindSelf<ProtoniumRewardService>();
		_container.BindSelf<InventoryService>();
		_container.BindSelf<ScoreService>();
		_container.BindSelf<ResourceDropService>();
		_container.BindSelf<ResourceTrackerService>();
		_container.BindSelf<PlayerDeathService>();
		_container.Bind<TeamBaseRewardsController>().AsSingle<WorldEventsBridge>();
		_container.BindSelf<CubeDestroyedAudioHandler>();
		_container.BindSelf<RespawnHealEffectHandler>();
		_container.BindSelf<TeamBaseStatsPresenter>();
		// The machine health presenter reads its shader keywords while it is built, so the battle's
		// start builds it as a scene script (BuildAsSceneScript).
		_container.BindSelf<MachineHealthPresenter>();

		_container.Build<TeamBaseRewardsController>();
		_container.Build<CubeDestroyedAudioHandler>();
		RespawnHealEffectData healEffects = new RespawnHealEffectData();
		healEffects.respawnHealEffectPrefab = BuildHealEffect("RespawnHealEffect");
		healEffects.respawnHealEffectEnemyPrefab = BuildHealEffect("RespawnHealEffectEnemy");
		_container.Build<RespawnHealEffectHandler>().PreallocateEffects(healEffects);
		GameObject stats = new GameObject("TeamBaseStatsView");
		TeamBaseStatsView statsView = stats.AddComponent<TeamBaseStatsView>();
		statsView.localTeamLabel = new GameObject("LocalTeam").AddComponent<UILabel>();
		statsView.enemyTeamLabel = new GameObject("EnemyTeam").AddComponent<UILabel>();
		statsView.localTeamLabel.transform.SetParent(stats.transform);
		statsView.enemyTeamLabel.transform.SetParent(stats.transform);
		_container.Build<TeamBaseStatsPresenter>().SetView(statsView);
	}

	/// <summary>
	/// A team's base as the arena holds it until the match spawns it: hidden, one body whose cube
	/// root carries the base's one cube, its beam and its collider.
	/// </summary>
	private static MachineData BuildTeamBase(int team)
	{
		GameObject root = new GameObject("TeamBase" + team);
		GameObject cubeRoot = new GameObject("CubeRoot");
		cubeRoot.transform.SetParent(root.transform);
		BlockInfo block = new BlockInfo(cubeRoot.AddComponent<CubeInstance>(), new CubeTypeData());
		// At full health, as the scene's base would be; 100 is a placeholder for the scene's value.
		block.MaxHealth = block.CurrentHealth = 100;
		cubeRoot.AddComponent<BaseBeamTeamSwitcher>();
		cubeRoot.AddComponent<Collider>();
		cubeRoot.AddComponent<MachinePartColorUpdater>();
		MachineGrid grid = new MachineGrid();
		grid.AddCellObject(block.GridPosition, block, cubeRoot);
		MachineBody body = new MachineBody();
		body.rigidbody = root.AddComponent<Rigidbody>();
		body.gameObject = root;
		MachineData teamBase = new MachineData();
		teamBase.root = root;
		teamBase.blocks = new FasterList<BlockInfo> { block };
		teamBase.rootTransform = root.transform;
		teamBase.bodies = new[] { body };
		teamBase.grid = grid;
		teamBase.bounds = new MachineBounds();
		root.SetActive(false);
		return teamBase;
	}

	/// <summary>
	/// Builds a part as Unity builds a scene script: a stop while it is built is logged as Unity
	/// logs a script's exception, and the rest goes on.
	/// </summary>
	private static void BuildAsSceneScript(System.Action build)
	{
		try
		{
			build();
		}
		catch (System.Exception e)
		{
			Debug.LogException(e);
		}
	}

	private static GameObject BuildHealEffect(string name)
	{
		GameObject effect = new GameObject(name);
		effect.AddComponent<Animator>();
		return effect;
	}
}
