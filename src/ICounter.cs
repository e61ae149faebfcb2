/// <summary>
/// Gives read-write access to an int count.
/// </summary>
internal interface ICounter
{

	int GetCount();

	void SetCount(int value);

}
