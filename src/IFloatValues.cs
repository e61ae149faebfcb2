/// <summary>
/// Four float slots named first to fourth, each with a getter and setter.
/// </summary>
internal interface IFloatValues
{
	float GetFirstValue();
	void SetFirstValue(float value);
	float GetSecondValue();
	void SetSecondValue(float value);
	float GetThirdValue();
	void SetThirdValue(float value);
	float GetFourthValue();
	void SetFourthValue(float value);
}
