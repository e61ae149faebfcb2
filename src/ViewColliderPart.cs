/// <summary>
/// One float, read and written through GetValue and SetValue.
/// </summary>
internal interface ViewColliderPart
{

	float GetValue();

	void SetValue(float value);
}
