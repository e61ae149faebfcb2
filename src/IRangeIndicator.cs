/// <summary>
/// Write-only flags for off-screen and in-range state.
/// </summary>
internal interface IRangeIndicator
{
	bool isOffScreen
	{
		set;
	}

	bool isInRange
	{
		set;
	}

}
