/*
 * Supplies a FasterList of positions and a Svelto dispatcher that sends int indices.
 */
using Svelto.DataStructures;
using Svelto.ECS.Legacy;
using UnityEngine;

interface IPositionListProvider
{
    FasterList<Vector3> GetPositions();

    Dispatcher<IPositionListProvider, int> GetIndexDispatcher();
}
