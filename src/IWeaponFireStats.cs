/// <summary>
/// How strongly a weapon's shot signals the shooter.
/// </summary>
internal interface IWeaponFireStats
{
	float signalStrength { get; }
}
