/// <summary>
/// Exposes two read-only height values: maximum change speed and acceleration.
/// </summary>
internal interface IHeightParams
{
	float heightMaxChangeSpeed
	{
		get;
	}

	float heightAcceleration
	{
		get;
	}

}
