/*
 * Spawns rocket projectiles when a rocket weapon fires and turns them on one at a time. Launch
 * parameters are kept per owner: they are seeded in Add and replaced by observer updates. OnFired
 * builds a projectile with the owner's parameters, queues its object, and raises the fire events.
 * Tick activates queued objects spaced by the activation interval. A per-owner count of rocket
 * nodes decides when the owner's parameters are dropped.
 */
using System.Collections.Generic;
using Simulation.Hardware.Weapons.RocketLauncher;
using Svelto.ECS;
using Svelto.IoC;
using Svelto.Observer;
using Svelto.Ticker.Legacy;
using UnityEngine;

    internal sealed class RocketSpawnEngine : SingleNodeEngine<RocketNode>, IQueryableNodeEngine, ITickable
    {
        private readonly ProjectileSignal _projectileSignal;
        /// <summary>
        /// Time, on the timeSinceLevelLoad clock, after which the next queued projectile may be
        /// activated.
        /// </summary>
        private float _nextActivationTime;
        private readonly Dictionary<int, LaunchParams> _launchParams = new Dictionary<int, LaunchParams>(30);
        /// <summary>
        /// Number of live rocket nodes per owner ID.
        /// </summary>
        private readonly Dictionary<int, int> _rocketNodesByOwner = new Dictionary<int, int>();
        private readonly Queue<GameObject> _pendingActivations = new Queue<GameObject>();
        /// <summary>
        /// Seconds to wait between activations while the queue still holds objects.
        /// </summary>
        private float _activationInterval = 0.2f;

        public RocketSpawnEngine(ProjectileSignal projectileSignal, ObserverRegistry launchParamsObserver)
        {
            _projectileSignal = projectileSignal;
            launchParamsObserver.AddAction(new ObserverAction<LaunchParams>(OnLaunchParamsChanged));
        }

        [Inject]
        internal ProjectileFactory projectileFactory { get; private set; }

        [Inject]
        internal ProjectilePool projectilePool { get; private set; }

        public IEngineNodeDB nodesDB { private get; set; }

        public void Tick(float deltaSec)
        {
            // At most one object is activated per tick. Example: three rockets are queued at time
            // 10 and the next activation time has already passed. The first activates at 10, the
            // second after 10.2, and the third after 10.4. The time is not advanced once the queue
            // empties, so a rocket fired later activates on the next tick.
            if (_pendingActivations.Count != 0 && Time.timeSinceLevelLoad > _nextActivationTime)
            {
                _pendingActivations.Dequeue().SetActive(true);
                if (_pendingActivations.Count != 0)
                    _nextActivationTime = Time.timeSinceLevelLoad + _activationInterval;
            }
        }

        protected override void Add(RocketNode node)
        {
            node.weaponFire.GetDispatcher().subscribers += OnFired;
            // Seeds zeroed launch parameters so that OnFired always finds an entry for this owner,
            // keeping the values already stored by another rocket node or an observer update.
            if (!_launchParams.ContainsKey(node.owner.ownerId))
                _launchParams[node.owner.ownerId] = new LaunchParams(0, 0, 0, false, new Byte3(0, 0, 0));
            // For a new owner, TryGetValue leaves nodeCount at 0, so the first node stores a count
            // of 1.
            int nodeCount;
            _rocketNodesByOwner.TryGetValue(node.owner.ownerId, out nodeCount);
            _rocketNodesByOwner[node.owner.ownerId] = nodeCount + 1;
        }

        protected override void Remove(RocketNode node)
        {
            node.weaponFire.GetDispatcher().subscribers -= OnFired;
            // The owner's entry is dropped with its last rocket node, so the others can still fire.
            if (--_rocketNodesByOwner[node.owner.ownerId] == 0)
            {
                _rocketNodesByOwner.Remove(node.owner.ownerId);
                _launchParams.Remove(node.owner.ownerId);
            }
        }

        private void OnLaunchParamsChanged(ref LaunchParams launchParams)
        {
            // An update replaces the owner's stored parameters outright. It can also create an
            // entry for an owner with no rocket nodes yet, and Add then keeps that entry.
            _launchParams[launchParams.ownerId] = launchParams;
        }

        private void OnFired(FireSource fireSource, int nodeId)
        {
            RocketNode node;
            // The dispatcher supplies only an ID, so the node is looked up; IDs not found are
            // ignored.
            if (nodesDB.QueryNode<RocketNode>(nodeId, out node))
            {
                Vector3 position = PositionHelper.GetPosition(node.launchPoint);
                Vector3 direction = fireSource.GetVector();
                LaunchParams launchParams = _launchParams[node.owner.ownerId];
                var projectile = projectileFactory.Build(node, ref position, ref direction) as RocketLauncherProjectileMonoBehaviour;
                projectile.SetProjectileParamaters(launchParams);
                // The object is queued rather than activated here; Tick turns it on later.
                _pendingActivations.Enqueue(projectile.gameObject);
                node.fireEvents.onFireEffect.Dispatch(ref nodeId);
                node.fireEvents.onFireSound.Dispatch(ref nodeId);
                node.fireEvents.onRecoil.Dispatch(ref nodeId);
                node.fireEvents.onAmmoChanged.Dispatch(ref nodeId);
                // Only the local player's rockets raise the projectile signal, which carries the
                // weapon's signal strength.
                if (node.owner.ownedByMe)
                {
                    float signalStrength = node.fireStats.signalStrength;
                    _projectileSignal.Dispatch(ref signalStrength);
                }
            }
        }
    }
