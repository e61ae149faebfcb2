/// <summary>
/// One float, read and written through GetFieldValue and SetFieldValue.
/// </summary>
internal interface IFloatField
{
	float GetFieldValue();
	void SetFieldValue(float value);
}
