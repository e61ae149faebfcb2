/// <summary>
/// Six modes numbered zero to five, so default(GameModeType) is TestMode, not Normal.
/// </summary>
internal enum GameModeType
{
	TestMode,
	Normal,
	TeamDeathMatch,
	BrawlTeamDeathmatch,
	Pit,
	SuddenDeath
}
