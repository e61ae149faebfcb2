/// <summary>
/// One float, read and written as a property value.
/// </summary>
internal interface InputData
{

	float GetPropertyValue();

	void SetPropertyValue(float value);
}
