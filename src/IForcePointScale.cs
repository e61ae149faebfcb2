/// <summary>
/// Exposes a read-only float force point scale.
/// </summary>
interface IForcePointScale
{
	float forcePointScale  { get; }
}
