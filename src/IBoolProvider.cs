/// <summary>
/// Returns a single bool through GetBoolValue.
/// </summary>
internal interface IBoolProvider
{

	bool GetBoolValue();

}
