/*
 * Keeps the last position set for each vehicle ID. Setting an ID again overwrites its position.
 * Reading an ID that was never set throws KeyNotFoundException.
 */
using System.Collections.Generic;
using UnityEngine;

    internal sealed class PositionStore
    {
        private readonly Dictionary<int, Vector3> vehiclePositions = new Dictionary<int, Vector3>();

        public void SetPosition(int vehicleId, Vector3 position)
        {
            vehiclePositions[vehicleId] = position;
        }

        public Vector3 GetPosition(int vehicleId)
        {
            return vehiclePositions[vehicleId];
        }
    }
