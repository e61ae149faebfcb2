/// <summary>
/// Consumes a byte array passed to its single Read method.
/// </summary>
internal interface IByteReader
{
	void Read(byte[] data);
}
