/// <summary>
/// Holds current and previous turning flags, both settable.
/// </summary>
internal interface ITurningState
{
	bool turning
	{
		get;
		set;
	}

	bool previousTurningState
	{
		get;
		set;
	}

}
