/// <summary>
/// One float, read and written through GetStoredValue and SetStoredValue.
/// </summary>
internal interface IFloatStorage
{

	float GetStoredValue();

	void SetStoredValue(float value);

}
