using Svelto.ECS.Legacy;

/// <summary>
/// Tells, with the EMP's node id, that the EMP goes off and stuns.
/// </summary>
internal interface IEmpEvents
{
	Dispatcher<IEmpEvents, int> activateEmpStun { get; }
}
