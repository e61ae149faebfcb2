/// <summary>
/// Exposes a bool array of playing flags plus settable last spin, turn and lift values.
/// </summary>
internal interface ILevelPlayingState
{

	bool[] isLevelPlaying
	{
		get;
	}

	float lastSpinParam
	{
		get;
		set;
	}

	float lastTurnParam
	{
		get;
		set;
	}

	float lastLiftParam
	{
		get;
		set;
	}
}
