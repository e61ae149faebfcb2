/// <summary>
/// Returns one float through GetRangeValue.
/// </summary>
internal interface IRangeFloat
{

	float GetRangeValue();

}
