/// <summary>
/// Reads two ints, A and B, and a Byte3, and also reads a flag that can be set.
/// </summary>
internal interface IByteFlags
{

	int GetByteA() ;

	int GetByteB() ;

	bool IsFlagSet() ;

	void SetFlag(bool value);

	Byte3 GetByte3() ;

}
