/// <summary>
/// In-game statistic ids; HealCubes is the only one declared.
/// </summary>
internal enum InGameStatId
{
	HealCubes
}
