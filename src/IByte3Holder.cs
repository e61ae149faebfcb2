/// <summary>
/// Gives read-write access to one Byte3 value.
/// </summary>
internal interface IByte3Holder
{

	Byte3 GetByte3() ;

	void SetByte3(Byte3 value) ;

}
