/// <summary>
/// Holds read-write current and previous maximum speed ratios.
/// </summary>
internal interface ISpeedRatio
{

	float maxSpeedRatio
	{
		get;
		set;
	}

	float prevMaxSpeedRatio
	{
		get;
		set;
	}

}
