using Svelto.ECS.Legacy;

/// <summary>
/// Tells, with the projectile's node id, that the projectile has stopped.
/// </summary>
internal interface IProjectileStopSource
{
	Dispatcher<IProjectileStopSource, int> GetStoppedDispatcher();
}
