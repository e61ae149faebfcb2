/// <summary>
/// Holds settable flags for ownership by me, by AI and being on my team, plus owner and owner
/// machine ids.
/// </summary>
internal interface PlayerAvatar
{

	bool ownedByMe
	{
		get;
		set;
	}

	bool ownedByAi
	{
		get;
		set;
	}

	bool isOnMyTeam
	{
		get;
		set;
	}

	int ownerId
	{
		get;
		set;
	}

	int ownerMachineId
	{
		get;
		set;
	}

}
