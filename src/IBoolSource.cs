/// <summary>
/// Supplies a bool on demand through one parameterless getter.
/// </summary>
internal interface IBoolSource
{
	bool GetValue();
}
