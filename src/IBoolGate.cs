/// <summary>
/// Reads and writes one boolean through Get and Set.
/// </summary>
internal interface IBoolGate
{
	bool Get();
	void Set(bool value);
}
