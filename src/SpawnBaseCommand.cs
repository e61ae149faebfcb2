/*
 * Spawns the two team bases from the payload given to Inject, which must happen before Execute.
 * Both bases share one ArmorData built from the payload's armor value. Each pass takes the pooled
 * base for its team, activates it, applies the armor to every block and registers it with the
 * lookup services under an id equal to the team. It then places the base and sets minimap,
 * collision, beam, marker and base view according to whether it is the enemy team.
 * MachineSpawnedData is dispatched only after all of that, so listeners find the base already
 * registered and placed.
 */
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
    public RigidbodyLookupService Rigidbodies
    {
        private get
        {
            return this.rigidbodies;
        }

        set
        {
            this.rigidbodies = value;
        }
    }

    [Inject]
    public SceneSettingsService SpawnedTargets
    {
        private get
        {
            return this.spawnedTargets;
        }

        set
        {
            this.spawnedTargets = value;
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
    public BlockLookupService MachineGrids
    {
        private get
        {
            return this.machineGrids;
        }

        set
        {
            this.machineGrids = value;
        }
    }

    [Inject]
    public IMinimapPresenter Minimap
    {
        private get
        {
            return this.minimap;
        }

        set
        {
            this.minimap = value;
        }
    }

    [Inject]
    public TeamBaseViews BaseViews
    {
        private get
        {
            return this.baseViews;
        }

        set
        {
            this.baseViews = value;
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
    public CollisionToggler CollisionToggler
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
    private RigidbodyLookupService rigidbodies;
    private SceneSettingsService spawnedTargets;
    private TargetRegistry baseOwnershipRegistry;
    private BlockLookupService machineGrids;
    private IMinimapPresenter minimap;
    private TeamBaseViews baseViews;
    private IGameObjectFactory viewFactory;
    private FrameEventSource baseSpawnDispatcher;
    private UiEventSource basePool;
    private CollisionToggler collisionToggler;
    private MenuNavigator teamProvider;

    public ICommand Inject(object value)
    {
        // The as-cast gives null for any other payload type, and SpawnBases reads armor, positions
        // and rotations from it without a check.
        this.spawnData = (value as TeamBaseDataMessage);
        return this;
    }

    public void Execute()
    {
        this.SpawnBases();
    }

    private void SpawnBases()
    {
        ArmorData armorData = new ArmorData();
        armorData.armor = this.spawnData.armor;
        // Team 0 is always spawned before team 1. The single ArmorData object is passed to both
        // bases and to both spawn events.
        this.SpawnBase(0, armorData);
        this.SpawnBase(1, armorData);
    }

    private void SpawnBase(int team, ArmorData armorData)
    {
        // A team counts as enemy when it equals TeamProvider.GetEnemyTeam(), so exactly one of the
        // two passes gets true when that value is 0 or 1.
        bool isEnemy = this.IsEnemyTeam(team);
        MachineData baseInfo = this.BasePool.GetBase(team);
        // Activation comes before GetCubeRoot, whose GetComponentInChildren call skips inactive
        // objects by default.
        baseInfo.root.SetActive(true);
        this.SetBlocksArmor(baseInfo.blocks, armorData.armor);
        this.RegisterBase(baseInfo, team);
        UnityEngine.GameObject cubeRoot = this.GetCubeRoot(baseInfo.root);
        UnityEngine.Transform cubeBase = cubeRoot.transform;
        // positions and rotations are indexed by team, so each array needs at least two entries.
        this.PlaceBase(baseInfo, this.spawnData.positions[team], this.spawnData.rotations[team], cubeBase);
        this.Minimap.SetPositionVisible(this.spawnData.positions[team], isEnemy);
        this.ToggleCollisions(isEnemy, baseInfo);
        this.SwitchBeam(isEnemy, cubeBase);
        this.AttachTeamMarker(isEnemy, cubeBase);
        this.BaseViews.AddBaseView(team, cubeRoot);
        this.BaseSpawnDispatcher.DispatchMachineSpawned(new MachineSpawnedData(team, team, isEnemy, TargetType.TeamBase, baseInfo, armorData));
    }

    private UnityEngine.GameObject GetCubeRoot(UnityEngine.GameObject baseObject)
    {
        // Returns the object of the first CubeInstance found on the base or its children. The base
        // must contain one, since the result is dereferenced.
        return baseObject.GetComponentInChildren<CubeInstance>().gameObject;
    }

    private void SetBlocksArmor(Svelto.DataStructures.FasterList<BlockInfo> blocks, int armor)
    {
        for (int i = 0; i < blocks.Count; i++)
        {
            blocks[i].Armor = armor;
        }
    }

    private void RegisterBase(MachineData baseInfo, int team)
    {
        // The base id is the team number, so team 1's base registers as TeamBase id 1 in every
        // lookup, and the two bases never share an id.
        int baseId = team;
        baseInfo.id = baseId;
        this.BaseTeamRegistry.AddPlayer(TargetType.TeamBase, team, baseId);
        this.BaseTeamRegistry.AddSpawnedId(TargetType.TeamBase, team, baseId);
        this.BaseTransformRegistry.AddTransform(TargetType.TeamBase, baseId, baseInfo.rootTransform);
        this.TargetResolver.AddTarget(TargetType.TeamBase, baseId, baseInfo.root);
        // bodies[0] is taken as the base's rigidbody here and in PlaceBase, so every base needs at
        // least one body.
        this.Rigidbodies.AddRigidbody(TargetType.TeamBase, baseId, baseInfo.bodies[0].rigidbody);
        this.MachineGrids.AddMachineGrid(TargetType.TeamBase, baseId, baseInfo.grid);
        this.SpawnedTargets.AddSpawned(TargetType.TeamBase, team);
        this.BaseOwnershipRegistry.RegisterTarget(TargetType.TeamBase, team, team);
    }

    private void AttachTeamMarker(bool isEnemy, UnityEngine.Transform cubeBase)
    {
        UnityEngine.GameObject marker = null;
        if (isEnemy)
        {
            marker = this.ViewFactory.Build(StringTable2.GetString(302726634));
        }
        else
        {
            marker = this.ViewFactory.Build(StringTable2.GetString(302726530));
        }

        // SetParent keeps the world position by default. The local position and rotation are reset
        // afterwards to put the marker at the cube base's origin.
        marker.transform.SetParent(cubeBase);
        marker.transform.localPosition = UnityEngine.Vector3.zero;
        marker.transform.localRotation = UnityEngine.Quaternion.identity;
    }

    private void PlaceBase(MachineData baseInfo, UnityEngine.Vector3 position, UnityEngine.Quaternion rotation, UnityEngine.Transform cubeBase)
    {
        // Offsets the root so that the cube base, not the root, lands on position. With cube base
        // local position (0,2,0), identity rotation and position (10,0,5), the root goes to
        // (10,-2,5).
        UnityEngine.Vector3 rootPosition = position - rotation * cubeBase.localPosition;
        UnityEngine.Transform rootTransform = baseInfo.bodies[0].gameObject.transform;
        rootTransform.position = rootPosition;
        rootTransform.rotation = rotation;
        UnityEngine.Vector3 bodyPosition = baseInfo.bodies[0].rigidbody.position;
        // After the transform is set, the first rigidbody is lowered by 1.9 on the world y axis.
        bodyPosition.y -= 1.9f;
        baseInfo.bodies[0].rigidbody.position = bodyPosition;
    }

    private void ToggleCollisions(bool isEnemy, MachineData baseInfo)
    {
        // Passes true for the local side's base and false for the enemy's.
        this.CollisionToggler.SetCollisionsEnabled(!isEnemy, baseInfo.root);
    }

    private void SwitchBeam(bool isEnemy, UnityEngine.Transform cubeBase)
    {
        // The cube base must carry a BaseBeamTeamSwitcher, because GetComponent looks on that
        // object only.
        cubeBase.GetComponent<BaseBeamTeamSwitcher>().SwitchBeam(isEnemy);
    }

    private bool IsEnemyTeam(int team)
    {
        return (int)this.TeamProvider.GetEnemyTeam() == team;
    }
}
