/// <summary>
/// Holds a read-write float timer.
/// </summary>
internal interface ITimerHolder
{

	float timer
	{
		get;
		set;
	}

}
