/// <summary>
/// Holds a read-write Vector3 previous position.
/// </summary>
internal interface IPreviousPosition
{

	UnityEngine.Vector3 previousPos
	{
		get;
		set;
	}

}
