/*
 * Teleport started and ended Dispatchers plus writable destination, distance, timer and activated
 * flag.
 */
using Svelto.ECS.Legacy;
using UnityEngine;

internal interface ITeleportState
{
	Dispatcher<ITeleportState, int> teleportStarted { get; }
	Dispatcher<ITeleportState, int> teleportEnded { get; }
	Vector3 destination { get; set; }
	float distance { get; set; }
	float teleportTimer { get; set; }
	bool teleportActivated { get; set; }
}
