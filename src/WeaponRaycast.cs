/// <summary>
/// An empty sealed class with no fields, properties or methods.
/// </summary>
internal sealed class WeaponRaycast
{
}
