/// <summary>
/// Holds an int that GetIntValue returns unchanged, zero until it is set.
/// </summary>
internal sealed class EntryData
{
	public int value;

	public int GetIntValue()
	{
		return value;
	}
}
