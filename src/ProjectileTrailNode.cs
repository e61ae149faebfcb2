using Svelto.ECS;

/// <summary>
/// A projectile with a trail: its transform, its stop event, its trail and its trail's start.
/// </summary>
internal sealed class ProjectileTrailNode : NodeWithID
{
	public ViewMotorPart projectile;
	public IProjectileStopSource stopSource;
	public IProjectileTrail trail;
	public ITrailStart trailStart;
}
