/*
 * Shows a respawn heal effect on a player's machine whenever a target-hit event arrives, and
 * tracks the heal duration reported by HealTimeEvents. For each hit it takes a pooled friendly or
 * enemy effect by team, attaches it to the player's rigidbody and sizes it to the machine bounds.
 * It then starts a per-frame task that drives an audio parameter and the end animation until the
 * duration elapses or the player is no longer spawned. PreallocateEffects must run before the
 * first hit, because both effect factories read the healEffectData it sets.
 */
using Simulation;
using Simulation.Hardware.Weapons;
using Svelto.Context;
using Svelto.IoC;
using System.Collections;
using Svelto.Tasks;
using UnityEngine;

internal sealed class RespawnHealEffectHandler : IWaitForFrameworkDestruction, IDependenciesInjectedListener
{
    void IDependenciesInjectedListener.OnDependenciesInjected()
    {
        // Both subscriptions are undone in OnFrameworkDestroyed with new delegates of the same
        // methods, which compare equal to these.
        this.EventBus.AddTargetHitListener(new System.Action<TargetHitData>(this.ShowHealEffect));
        this.HealTimeEvents.AddHealTimeListener(new System.Action<float, float>(this.OnHealDurationChanged));
    }

    void IWaitForFrameworkDestruction.OnFrameworkDestroyed()
    {
        this.EventBus.RemoveTargetHitListener(new System.Action<TargetHitData>(this.ShowHealEffect));
        this.HealTimeEvents.RemoveHealTimeListener(new System.Action<float, float>(this.OnHealDurationChanged));
    }

    [Inject]
    internal FrameEventSource EventBus
    {
        private get
        {
            return this.eventBus;
        }

        set
        {
            this.eventBus = value;
        }
    }

    [Inject]
    internal GameObjectPool EffectPool
    {
        private get
        {
            return this.effectPool;
        }

        set
        {
            this.effectPool = value;
        }
    }

    [Inject]
    internal MachineLookupService TargetRegistry
    {
        private get
        {
            return this.targetRegistry;
        }

        set
        {
            this.targetRegistry = value;
        }
    }

    [Inject]
    internal RigidbodyLookupService RigidbodyRegistry
    {
        private get
        {
            return this.rigidbodyRegistry;
        }

        set
        {
            this.rigidbodyRegistry = value;
        }
    }

    [Inject]
    internal BlockLookupService HealthRegistry
    {
        private get
        {
            return this.healthRegistry;
        }

        set
        {
            this.healthRegistry = value;
        }
    }

    [Inject]
    internal TargetLookup TargetResolver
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
    internal SceneSettingsService SpawnedTargets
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
    internal TargetRegistry TeamRegistry
    {
        private get
        {
            return this.teamRegistry;
        }

        set
        {
            this.teamRegistry = value;
        }
    }

    [Inject]
    internal FrameworkEventBus Players
    {
        private get
        {
            return this.players;
        }

        set
        {
            this.players = value;
        }
    }

    [Inject]
    internal HealTimeEvents HealTimeEvents
    {
        private get
        {
            return this.healTimeEvents;
        }

        set
        {
            this.healTimeEvents = value;
        }
    }

    /// <summary>
    /// Only the first argument is kept. Running effects read the field every frame, so a change
    /// also shortens or lengthens effects already playing.
    /// </summary>
    private void OnHealDurationChanged(float duration, float ignored)
    {
        this.healDuration = duration;
    }

    private void ShowHealEffect(TargetHitData hit)
    {
        GameObject effect;
        // hit.targetId is treated as a Player target id and mapped to a player id for the
        // rigidbody and bounds lookups below.
        int playerId = this.TargetRegistry.GetPlayerId(TargetType.Player, hit.targetId);
        if (this.TeamRegistry.IsOnLocalTeam(TargetType.Player, hit.targetId))
        {
            // The prefab name is the pool key and the lambda is the factory passed for building
            // one. The enemy prefab is used whenever the target is not on the local team.
            effect = this.EffectPool.Use(this.healEffectData.respawnHealEffectPrefab.name, () => this.EffectPool.AddRecycleOnDisableForGameObject(this.healEffectData.respawnHealEffectPrefab, true, true));
        }
        else
        {
            effect = this.EffectPool.Use(this.healEffectData.respawnHealEffectEnemyPrefab.name, () => this.EffectPool.AddRecycleOnDisableForGameObject(this.healEffectData.respawnHealEffectEnemyPrefab, true, true));
        }

        Transform transform = effect.transform;
        Rigidbody rigidbody = this.RigidbodyRegistry.GetRigidbody(TargetType.Player, playerId);
        MachineBounds bounds = this.Players.GetPlayer(playerId).bounds;
        // Parenting to the rigidbody makes the effect follow the machine. The bounds centre is
        // then applied as a local offset.
        transform.parent = rigidbody.transform;
        transform.localRotation = Quaternion.identity;
        transform.localPosition = bounds.centre;
        // Scales the effect by the length of the bounds size vector, so a size of (2,2,1) gives
        // scale 3.
        transform.localScale = Vector3.one * bounds.size.magnitude;
        Animator animator = effect.GetComponent<Animator>();
        effect.SetActive(true);
        // The bool is cleared on every use, so an effect taken again from the pool does not start
        // with the end state that RunHealEffect set on an earlier run.
        animator.SetBool(StringTable2.GetString(302718553), false);
        TaskRunner.Instance.Run(this.RunHealEffect(Time.timeSinceLevelLoad, hit.targetId, effect, animator));
    }

    private IEnumerator RunHealEffect(float startTime, int targetId, GameObject effect, Animator animator)
    {
        // Elapsed time is measured with timeSinceLevelLoad from the hit's start time. The loop
        // also ends early once SpawnedTargets no longer lists the player.
        while (Time.timeSinceLevelLoad - startTime < this.healDuration && this.SpawnedTargets.IsSpawned(TargetType.Player, targetId))
        {
            // The parameter gets progress from 0 toward 1: with healDuration 10, it is 0.4 after 4
            // seconds.
            Fabric.EventManager.Instance.SetParameter(StringTable2.GetString(302718644), StringTable2.GetString(302718543), (Time.timeSinceLevelLoad - startTime) / this.healDuration, effect);
            // The end flag turns on once less than endAnimationDuration remains. With 10 and 1.5
            // it turns on after 8.5 seconds, and it is set again on each later frame.
            if (Time.timeSinceLevelLoad - startTime > this.healDuration - this.healEffectData.endAnimationDuration)
            {
                animator.SetBool(StringTable2.GetString(302718553), true);
            }

            yield return null;
        }

        // Deactivating is the only cleanup here; the effect stays parented to the rigidbody.
        effect.SetActive(false);
    }

    public void PreallocateEffects(RespawnHealEffectData healEffectData)
    {
        this.healEffectData = healEffectData;
        // Ten of each prefab are prepared. The enemy factory is the CreateEnemyEffect method and
        // the friendly one is an inline lambda; both build through
        // AddRecycleOnDisableForGameObject with the same flags.
        this.EffectPool.Preallocate(this.healEffectData.respawnHealEffectPrefab.name, 10, () => this.EffectPool.AddRecycleOnDisableForGameObject(this.healEffectData.respawnHealEffectPrefab, true, true));
        this.EffectPool.Preallocate(this.healEffectData.respawnHealEffectEnemyPrefab.name, 10, new System.Func<GameObject>(this.CreateEnemyEffect));
    }

    private GameObject CreateEnemyEffect()
    {
        return this.EffectPool.AddRecycleOnDisableForGameObject(this.healEffectData.respawnHealEffectEnemyPrefab, true, true);
    }

    /// <summary>
    /// Used until the heal time events report a duration.
    /// </summary>
    private float healDuration = 10f;
    private RespawnHealEffectData healEffectData;
    private FrameEventSource eventBus;
    private GameObjectPool effectPool;
    private MachineLookupService targetRegistry;
    private RigidbodyLookupService rigidbodyRegistry;
    private BlockLookupService healthRegistry;
    private TargetLookup targetResolver;
    private SceneSettingsService spawnedTargets;
    private TargetRegistry teamRegistry;
    private FrameworkEventBus players;
    private HealTimeEvents healTimeEvents;
}
