/// <summary>
/// Read-write ids for machine and player, a Team number and an onMyTeam flag.
/// </summary>
internal interface IMachinePlayerData
{
	int machineId { get; set; }
	int playerId { get; set; }
	int Team { get; set; }
	bool onMyTeam { get; set; }
}
