/// <summary>
/// Exposes a read-only CubeFaceState property named rotorData.
/// </summary>
internal interface IRotorSource
{
	CubeFaceState rotorData { get; }
}
