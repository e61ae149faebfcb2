/*
 * Component raising OnPingDestroyed and InitializePingTimesAndNumber events and showing pings at a
 * world location with player name and time.
 */
using System;
using Svelto.ES.Legacy;
using UnityEngine;

internal interface IPingPresenter : IComponent
{
	event Action OnPingDestroyed;
	event Action<float, float, int> InitializePingTimesAndNumber;
	void ShowPingAtLocation(Vector3 location, Simulation.PingType pingType, string playerName, float time);
}
