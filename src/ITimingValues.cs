/// <summary>
/// Holds read-write floats for teleport time, camera time and camera delay.
/// </summary>
internal interface ITimingValues
{

	float teleportTime
	{
		get;
		set;
	}

	float cameraTime
	{
		get;
		set;
	}

	float cameraDelay
	{
		get;
		set;
	}

}
