using Simulation.BattleArena.CapturePoint;

/// <summary>
/// Tells its subscribers what happens to the capture points.
/// </summary>
internal sealed class EventDispatcherType : Svelto.ECS.Legacy.Dispatcher<EventDispatcherType, CapturePointEvent>
{
}
