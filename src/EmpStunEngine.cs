/*
 * Counts down an EMP timer for each tracked EMP node whose locator object is active. Every tick it
 * feeds the progress to two audio event parameters. When the timer reaches zero, it dispatches the
 * stun event with the node's ID and deactivates the locator. Nodes join and leave the tracked list
 * through Add and Remove.
 */
using Fabric;
using Simulation;
using Svelto.DataStructures;
using Svelto.ECS;
using Svelto.IoC;
using Svelto.Ticker.Legacy;
using UnityEngine;

    sealed class EmpStunEngine : SingleNodeEngine<EmpNode>, IQueryableNodeEngine, ITickable
    {
        [Inject]
        internal StunConfig stunConfig { private get; set; }

        public IEngineNodeDB nodesDB { private get; set; }

        protected override void Add(EmpNode node)
        {
            _activeEmpCollection.Add(node);
        }

        protected override void Remove(EmpNode node)
        {
            _activeEmpCollection.Remove(node);
        }

        public void Tick(float deltaSec)
        {
            foreach (var node in _activeEmpCollection)
            {
                // Inactive locators are skipped, so a node that has already fired stays idle until
                // its locator is active again.
                if (node.unity.empLocatorObject.gameObject.activeSelf == false)
                    continue;

                node.gui.countdownTimer -= Time.deltaTime;
                float currentValue = node.gui.countdownTimer;
                float countdown = node.gui.countdown;
                
                // The parameter is the elapsed fraction of the countdown. With a countdown of 4
                // and 1 second left, the value is 1 - 1/4 = 0.75.
                EventManager.Instance.SetParameter(StringTable2.GetString(302735604), StringTable2.GetString(302735488), 1 - currentValue / countdown, null);
                EventManager.Instance.SetParameter(StringTable2.GetString(302735505), StringTable2.GetString(302735488), 1 - currentValue / countdown, null);

                if (currentValue <= 0)
                {
                    var playerID = node.ID;
                    // A local copy of the ID is passed because Dispatch takes its argument by ref.
                    node.empEvents.activateEmpStun.Dispatch(ref playerID);
                    node.unity.empLocatorObject.SetActive(false);
                }
            }
        }

        private readonly FasterList<EmpNode> _activeEmpCollection = new FasterList<EmpNode>();
    }
