/// <summary>
/// Get and set access to a single int count value.
/// </summary>
internal interface ICountValue
{
	int GetCount();
	void SetCount(int count);
}
