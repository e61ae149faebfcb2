/// <summary>
/// Enumerates experience stat kinds: per-source XP, totals, level, levels gained, season and clan
/// figures, plus caption entries. Values are implicit and follow declaration order, so BATTLE_XP is
/// 0.
/// </summary>
internal enum ExperienceStat
{
	BATTLE_XP,
	PARTY_XP,
	PREMIUM_XP,
	LEAGUE_XP,
	TOTAL_GAINED_XP,
	TOTAL_XP,
	LEVEL,
	LEVELS_GAINED,
	SEASON_XP,
	CLAN_AVERAGE_XP,
	CLAN_TOTAL_XP,
	CLAN_ROBITS,
	PARTY_XP_CAPTION,
	PREMIUM_XP_CAPTION,
	LEAGUE_XP_CAPTION
}
