/// <summary>
/// The projectiles and their transforms kept for reuse.
/// </summary>
internal sealed class ProjectilePool
{
}
