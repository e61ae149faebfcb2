/// <summary>
/// Supplies a float radius multiplier through one getter.
/// </summary>
internal interface IRadiusProvider
{
	float GetRadiusMultiplier();
}
