/// <summary>
/// The network connection string, kept a byte at a time out of plain memory.
/// </summary>
internal interface IActualNetConString
{
	int GetLength();
	IActualNetConString CreateEmpty();
	void ReadAt(int index, out byte value);
	void WriteAt(int index, ref byte value);
	void Clear();
}
