/// <summary>
/// Holds a read-write stopped flag.
/// </summary>
internal interface IStoppable
{
	bool stopped
	{
		get;
		set;
	}

}
