/// <summary>
/// Exposes a read-only float wheel scroll scale.
/// </summary>
internal interface IWheelScroll
{

	float wheelScrollScale
	{
		get;
	}

}
