/*
 * Component that shows a MapPingBehaviour with its PingType.
 */
using Svelto.ES.Legacy;

internal interface IMapPingView : IComponent
{
	void ShowPing(Simulation.MapPingBehaviour ping, Simulation.PingType pingType);
}
