/// <summary>
/// Holds a read-only force-point Transform plus a settable force point and offset, both Vector3.
/// </summary>
internal interface IForcePointHolder
{

	UnityEngine.Transform forcePointTransform
	{
		get;
	}

	UnityEngine.Vector3 forcePoint
	{
		get;
		set;
	}

	UnityEngine.Vector3 forcePointOffset
	{
		get;
		set;
	}

}
