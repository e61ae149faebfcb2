/// <summary>
/// Exposes a read-only float maximum velocity.
/// </summary>
internal interface IMaxVelocityHolder
{

	float maxVelocity
	{
		get;
	}

}
