/// <summary>
/// Two modes, hiding or showing the battle stats, valued 0 and 1.
/// </summary>
internal enum BSMode
{
	HideBattleStats,
	ShowBattleStats
}
