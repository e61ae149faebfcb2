/*
 * Tracks each vehicle's lift nodes in two lists: upward for Up or Down faces, and sideways for the
 * rest. Each tick it turns a vehicle's movement input into direction flags, a power level, and
 * lifting and lowering state. Nodes of AI vehicles are ignored. A thruster change moves a node
 * into or out of the lists and marks the vehicle's bot control data for update.
 */
using System;
using System.Collections.Generic;
using Simulation;
using Svelto.DataStructures;
using Svelto.ECS;
using Svelto.Ticker.Legacy;

    sealed class VehicleLiftEngine : INodesEngine, IQueryableNodeEngine, ITickable
    {
        public IEngineNodeDB nodesDB { private get; set; }

        public Type[] AcceptedNodes()
        {
            return new Type[] { typeof(LiftNode) };
        }

        public void Add(INode obj)
        {
            if (obj is LiftNode)
            {
                var node = obj as LiftNode;
                if (node.ownerVehicle.isAi) return;
                AddSpinner(node.ownerVehicle.Id, node);
                node.rotorData.thrusterValueChanged.subscribers += OnThrusterUpgradeStateChanged;
            }
        }

        public void Remove(INode obj)
        {
            var node = obj as LiftNode;
            if (node.ownerVehicle.isAi) return;
            RemoveSpinner(node.ownerVehicle.Id, node);
            node.rotorData.thrusterValueChanged.subscribers -= OnThrusterUpgradeStateChanged;
        }

        public void Tick(float deltaSec)
        {
            foreach (var vehicle in nodesDB.QueryNodes<MachineNode>())
            {
                // Stunned vehicles, AI vehicles and vehicles without a rigidbody are skipped.
                if (vehicle.Stun.stunned || vehicle.Avatar.ownedByAi || vehicle.Owner.Rigidbody == null)
                    continue;

                // The entry check is needed because an owner appears in a dictionary only once a
                // node with that face kind has been added.
                var hasUpwardsSpinner = _upwardsSpinner.ContainsKey(vehicle.ID);
                var hasSidewaysSpinner = _sidewaysSpinner.ContainsKey(vehicle.ID);

                if (!hasUpwardsSpinner && !hasSidewaysSpinner)
                    continue;

                // A vehicle is skipped only when both lists exist and both are empty. For example,
                // a vehicle with an empty upward list and no sideways entry is still updated.
                if (hasUpwardsSpinner &&
                    _upwardsSpinner[vehicle.ID].Count == 0 &&
                    hasSidewaysSpinner &&
                    _sidewaysSpinner[vehicle.ID].Count == 0)
                    continue;

                UpdateVehicleDirection(vehicle);
                UpdateThrusters(vehicle);
            }
        }

        private void OnThrusterUpgradeStateChanged(DirectionSource direction, int id)
        {
            LiftNode liftNode;
            if (nodesDB.QueryNode<LiftNode>(id, out liftNode) == false)
                return;

            // A negative direction removes the node; any other value adds it to the list chosen by
            // its face.
            if (direction.isNegative())
                RemoveSpinner(liftNode.ownerVehicle.Id, liftNode);
            else
                AddSpinner(liftNode.ownerVehicle.Id, liftNode);

            MachineNode vehicle;
            if (nodesDB.QueryNode<MachineNode>(liftNode.ownerVehicle.Id, out vehicle))
                vehicle.botControlData.updateRequired = true;
        }

        private void AddSpinner(int id, LiftNode node)
        {
            var faceState = node.faceData.rotorData;
            // isSelected is set as part of the choice: true for Up or Down faces, which go to the
            // upward list, and false for every other face, which goes sideways.
            faceState.isSelected = faceState.face == CubeFace.Up || faceState.face == CubeFace.Down;
            if (faceState.isSelected)
            {
                if (!_upwardsSpinner.ContainsKey(id))
                    _upwardsSpinner.Add(id, new FasterList<LiftNode>(6));
                _upwardsSpinner[id].Add(node);
            }
            else
            {
                if (!_sidewaysSpinner.ContainsKey(id))
                    _sidewaysSpinner.Add(id, new FasterList<LiftNode>(6));
                _sidewaysSpinner[id].Add(node);
            }
        }

        private void RemoveSpinner(int id, LiftNode node)
        {
            // Both lists are tried because the face is not checked again. Emptied lists stay in
            // the dictionaries, which is what the emptiness check in Tick looks at.
            if (_upwardsSpinner.ContainsKey(id))
                _upwardsSpinner[id].UnorderredRemove(node);
            if (_sidewaysSpinner.ContainsKey(id))
                _sidewaysSpinner[id].UnorderredRemove(node);
        }

        private void UpdateVehicleDirection(MachineNode vehicle)
        {
            var vehicleDirections = vehicle.Input;
            var inputWrapper = vehicle.userInput.machineControl;

            {
                // Pressing both up and down, or neither, clears both rise and lower.
                if (inputWrapper.moveUpwards != inputWrapper.moveDown)
                {
                    vehicleDirections.inputRise = inputWrapper.moveUpwards;
                    vehicleDirections.inputLower = inputWrapper.moveDown;
                }
                else
                {
                    vehicleDirections.inputRise = vehicleDirections.inputLower = false;
                }
            }
            {
                // Axis values within 0.01 of zero count as no input: 0.005 sets neither flag,
                // while 0.5 sets right.
                vehicleDirections.inputRight = inputWrapper.horizontalAxis > 0.01f;
                vehicleDirections.inputLeft = inputWrapper.horizontalAxis < -0.01f;
            }
            {
                vehicleDirections.inputForward = inputWrapper.forwardAxis > 0.01f;
                vehicleDirections.inputBack = inputWrapper.forwardAxis < -0.01f;
            }
        }

        private void UpdateThrusters(MachineNode vehicle)
        {
            var vehicleDirections = vehicle.Input;
            var vehiclePower = vehicle.Status;
            var vehicleMovement = vehicle.vehicleMovement;

            float inputSum = 0;

            // Power is the share of the three axes that have exactly one direction active. Rise
            // plus right gives 2 × 0.333333 ≈ 0.667, and all three give about 1.
            if (vehicleDirections.inputRise != vehicleDirections.inputLower)
                inputSum++;
            if (vehicleDirections.inputRight != vehicleDirections.inputLeft)
                inputSum++;
            if (vehicleDirections.inputForward != vehicleDirections.inputBack)
                inputSum++;

            inputSum *= 0.333333f;

            vehiclePower.power = inputSum;
            vehiclePower.power = inputSum;

            vehicleMovement.lifting = vehicleDirections.inputRise;
            vehicleMovement.lowering = vehicleDirections.inputLower;
        }

        /// <summary>
        /// Both maps are keyed by owning vehicle ID and start with capacity 20.
        /// </summary>
        private readonly Dictionary<int, FasterList<LiftNode>> _upwardsSpinner = new Dictionary<int, FasterList<LiftNode>>(20);
        private readonly Dictionary<int, FasterList<LiftNode>> _sidewaysSpinner = new Dictionary<int, FasterList<LiftNode>>(20);
    }
