/// <summary>
/// Holds a read-write flag for backward movement.
/// </summary>
internal interface IMovementDirection
{

	bool movingBackwards
	{
		get;
		set;
	}

}
