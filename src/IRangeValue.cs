/// <summary>
/// Set and get access to a single float range.
/// </summary>
internal interface IRangeValue
{
	void SetRange(float range);
	float GetRange();
}
