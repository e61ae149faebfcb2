/// <summary>
/// Holds a read-write float current slope scalar.
/// </summary>
internal interface ISlopeScalar
{

	float currentSlopeScalar
	{
		get;
		set;
	}

}
