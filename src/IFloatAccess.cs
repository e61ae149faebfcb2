/// <summary>
/// One float, read and written through GetAccessValue and SetAccessValue.
/// </summary>
internal interface IFloatAccess
{
	float GetAccessValue();
	void SetAccessValue(float value);
}
