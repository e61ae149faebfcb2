/// <summary>
/// Holds two read-write ints, A and B.
/// </summary>
internal interface IIntState
{
	int GetIntA();

	void SetIntA(int value);

	int GetIntB();

	void SetIntB(int value);
}
