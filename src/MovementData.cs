/// <summary>
/// Exposes a read-only Rigidbody reference.
/// </summary>
internal interface MovementData
{
	UnityEngine.Rigidbody Rigidbody
	{
		get;
	}

}
