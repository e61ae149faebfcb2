/// <summary>
/// One float, read and written through GetSettingValue and SetSettingValue.
/// </summary>
internal interface IFloatSetting
{

	float GetSettingValue();

	void SetSettingValue(float value);

}
