/// <summary>
/// Exposes read-only range, shot count and spread.
/// </summary>
internal interface IWeaponParams
{

	float GetRange();

	int GetShotCount();

	float GetSpread();

}
