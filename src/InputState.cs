/// <summary>
/// Holds eight settable booleans: rise, lower, right, left, forward, back, and two legacy strafe
/// flags for left and right.
/// </summary>
internal interface InputState
{

	bool inputRise
	{
		get;
		set;
	}

	bool inputLower
	{
		get;
		set;
	}

	bool inputRight
	{
		get;
		set;
	}

	bool inputLeft
	{
		get;
		set;
	}

	bool inputForward
	{
		get;
		set;
	}

	bool inputBack
	{
		get;
		set;
	}

	bool inputLegacyStrafeLeft
	{
		get;
		set;
	}

	bool inputLegacyStrafeRight
	{
		get;
		set;
	}
}
