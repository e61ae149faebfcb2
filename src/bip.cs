using Svelto.ECS.Legacy;

/// <summary>
/// Tells, with the projectile's node id, that the projectile has stopped.
/// </summary>
internal interface bip
{
	Dispatcher<bip, int> __na6596a8d81d9a4e06c98a767();
}
