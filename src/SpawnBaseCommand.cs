using Simulation;
using Simulation.Hardware.Weapons;
using Svelto.Command;
using Svelto.Command.Dispatcher;
using Svelto.Factories;
using Svelto.IoC;

/// <summary>
/// Spawns and registers both team bases. The payload must be a TeamBaseDataMessage whose position
/// and rotation arrays are indexed by team 0 and 1.
/// </summary>
internal sealed class SpawnBaseCommand : ICommand, IInjectableCommand, IInjectableCommand<object>
{
    [Inject]
    public MachineLookupService BaseTeamRegistry
    {
        private get
        {
            return this.baseTeamRegistry;
        }

        set
        {
            this.baseTeamRegistry = value;
        }
    }

    [Inject]
    public ProjectilePool BaseTransformRegistry
    {
        private get
        {
            return this.baseTransformRegistry;
        }

        set
        {
            this.baseTransformRegistry = value;
        }
    }

    [Inject]
    public dzr DamageRegistry
    {
        private get
        {
            return this.damageRegistry;
        }

        set
        {
            this.damageRegistry = value;
        }
    }

    [Inject]
    public TargetLookup TargetResolver
    {
        private get
        {
            return this.targetResolver;
        }

        set
        {
            this.targetResolver = value;
        }
    }

    [Inject]
    public RigidbodyLookupService ColliderRegistry
    {
        private get
        {
            return this.colliderRegistry;
        }

        set
        {
            this.colliderRegistry = value;
        }
    }

    [Inject]
    public SceneSettingsService TeamStateRegistry
    {
        private get
        {
            return this.teamStateRegistry;
        }

        set
        {
            this.teamStateRegistry = value;
        }
    }

    [Inject]
    public TargetRegistry BaseOwnershipRegistry
    {
        private get
        {
            return this.baseOwnershipRegistry;
        }

        set
        {
            this.baseOwnershipRegistry = value;
        }
    }

    [Inject]
    public BlockLookupService BaseHealthRegistry
    {
        private get
        {
            return this.baseHealthRegistry;
        }

        set
        {
            this.baseHealthRegistry = value;
        }
    }

    [Inject]
    public IMinimapPresenter BeamRegistry
    {
        private get
        {
            return this.beamRegistry;
        }

        set
        {
            this.beamRegistry = value;
        }
    }

    [Inject]
    public dem ViewCollectionRegistry
    {
        private get
        {
            return this.viewCollectionRegistry;
        }

        set
        {
            this.viewCollectionRegistry = value;
        }
    }

    [Inject]
    public IGameObjectFactory ViewFactory
    {
        private get
        {
            return this.viewFactory;
        }

        set
        {
            this.viewFactory = value;
        }
    }

    [Inject]
    public FrameEventSource BaseSpawnDispatcher
    {
        private get
        {
            return this.baseSpawnDispatcher;
        }

        set
        {
            this.baseSpawnDispatcher = value;
        }
    }

    [Inject]
    public UiEventSource BasePool
    {
        private get
        {
            return this.basePool;
        }

        set
        {
            this.basePool = value;
        }
    }

    [Inject]
    public aqm CollisionToggler
    {
        private get
        {
            return this.collisionToggler;
        }

        set
        {
            this.collisionToggler = value;
        }
    }

    [Inject]
    public MenuNavigator TeamProvider
    {
        private get
        {
            return this.teamProvider;
        }

        set
        {
            this.teamProvider = value;
        }
    }

    private TeamBaseDataMessage spawnData;
    private MachineLookupService baseTeamRegistry;
    private ProjectilePool baseTransformRegistry;
    private dzr damageRegistry;
    private TargetLookup targetResolver;
    private RigidbodyLookupService colliderRegistry;
    private SceneSettingsService teamStateRegistry;
    private TargetRegistry baseOwnershipRegistry;
    private BlockLookupService baseHealthRegistry;
    private IMinimapPresenter beamRegistry;
    private dem viewCollectionRegistry;
    private IGameObjectFactory viewFactory;
    private FrameEventSource baseSpawnDispatcher;
    private UiEventSource basePool;
    private aqm collisionToggler;
    private MenuNavigator teamProvider;

    public ICommand Inject(object value)
    {
        this.spawnData = (value as TeamBaseDataMessage);
        return this;
    }

    public void Execute()
    {
        this.SpawnBases();
    }

    private void SpawnBases()
    {
        // Both bases share one armor object, so they get the same armor value.
        brp armorData = new brp();
        armorData.xpb = this.spawnData.mxu;
        this.SpawnBase(0, armorData);
        this.SpawnBase(1, armorData);
    }

    private void SpawnBase(int factionServerType, brp factionArmorType)
    {
        // The team the provider returns is treated as the enemy; this flag drives visibility,
        // collisions, beam and marker.
        bool flag = this.IsEnemyTeam(factionServerType);
        cey baseInfo = this.BasePool.acug(factionServerType);
        baseInfo.abds.SetActive(true);
        // Armor is applied before registration so that registered blocks already carry it.
        this.SetBlocksArmor(baseInfo.abdo, factionArmorType.xpb);
        this.RegisterBase(baseInfo, factionServerType);
        UnityEngine.GameObject gameObject = this.GetCubeRoot(baseInfo.abds);
        UnityEngine.Transform transform = gameObject.transform;
        this.PlaceBase(baseInfo, this.spawnData.mxs[factionServerType], this.spawnData.mxt[factionServerType], transform);
        this.BeamRegistry.SetPositionVisible(this.spawnData.mxs[factionServerType], flag);
        this.ToggleCollisions(flag, baseInfo);
        this.SwitchBeam(flag, transform);
        this.AttachTeamMarker(flag, transform);
        this.ViewCollectionRegistry.ahqm(factionServerType, gameObject);
        ced data = new ced(factionServerType, factionServerType, flag, TargetType.TeamBase, baseInfo, factionArmorType);
        // Spawn data is dispatched last, after the base is placed and registered.
        this.BaseSpawnDispatcher.abqe(data);
    }

    private UnityEngine.GameObject GetCubeRoot(UnityEngine.GameObject go)
    {
        // Assumes a CubeInstance exists under the base; otherwise this throws.
        return go.GetComponentInChildren<CubeInstance>().gameObject;
    }

    private void SetBlocksArmor(Svelto.DataStructures.FasterList<BlockInfo> entities, int factionArmor)
    {
        for (int i = 0; i < entities.Count; i++)
        {
            entities[i].zsi = factionArmor;
        }
    }

    private void RegisterBase(cey info, int factionServerType)
    {
        // The base id equals the team index, so ids 0 and 1 are unique only while there are just
        // two bases.
        int baseId = factionServerType;
        info.abdz = baseId;
        this.BaseTeamRegistry.AddPlayer(TargetType.TeamBase, factionServerType, baseId);
        this.BaseTeamRegistry.abes(TargetType.TeamBase, factionServerType, baseId);
        this.BaseTransformRegistry.aguk(TargetType.TeamBase, baseId, info.abdu);
        this.TargetResolver.AddTarget(TargetType.TeamBase, baseId, info.abds);
        this.ColliderRegistry.agli(TargetType.TeamBase, baseId, info.abdq[0].agin);
        this.BaseHealthRegistry.nll(TargetType.TeamBase, baseId, info.abdw);
        this.TeamStateRegistry.rch(TargetType.TeamBase, factionServerType);
        this.BaseOwnershipRegistry.RegisterTarget(TargetType.TeamBase, factionServerType, factionServerType);
    }

    private void AttachTeamMarker(bool isEnemy, UnityEngine.Transform cubeBase)
    {
        UnityEngine.GameObject gameObject = null;
        if (isEnemy)
        {
            gameObject = this.ViewFactory.Build(StringTable2.GetString(302726634));
        }
        else
        {
            gameObject = this.ViewFactory.Build(StringTable2.GetString(302726530));
        }

        gameObject.transform.SetParent(cubeBase);
        gameObject.transform.localPosition = UnityEngine.Vector3.zero;
        gameObject.transform.localRotation = UnityEngine.Quaternion.identity;
    }

    private void PlaceBase(cey team, UnityEngine.Vector3 position, UnityEngine.Quaternion rotation, UnityEngine.Transform cubeBase)
    {
        // Offsets the root so that the cube child, not the root, lands at the requested position,
        // with its local offset rotated accordingly.
        UnityEngine.Vector3 position2 = position - rotation * cubeBase.localPosition;
        UnityEngine.Transform transform = team.abdq[0].agio.transform;
        transform.position = position2;
        transform.rotation = rotation;
        UnityEngine.Vector3 position3 = team.abdq[0].agin.position;
        // The body is lowered by 1.9 units after placement.
        position3.y -= 1.9f;
        team.abdq[0].agin.position = position3;
    }

    private void ToggleCollisions(bool isEnemy, cey teamInfo)
    {
        // Collisions are switched on only for the friendly base.
        this.CollisionToggler.pud(!isEnemy, teamInfo.abds);
    }

    private void SwitchBeam(bool isEnemy, UnityEngine.Transform cubeBase)
    {
        // Assumes the switcher is present on the cube root.
        BaseBeamTeamSwitcher component = cubeBase.GetComponent<BaseBeamTeamSwitcher>();
        component.SwitchBeam(isEnemy);
    }

    private bool IsEnemyTeam(int factionServerType)
    {
        return (int)this.TeamProvider.aheb() == factionServerType;
    }
}
