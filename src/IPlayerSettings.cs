/// <summary>
/// Three ints, a Byte3 and four flags, each with its own getter and setter.
/// </summary>
internal interface IPlayerSettings
{
	int GetIntA() ;

	void SetIntA(int p0);

	int GetIntB() ;

	void SetIntB(int p0);

	int GetIntC() ;

	void SetIntC(int p0);

	Byte3 GetByte3() ;

	void SetByte3(Byte3 p0);

	bool IsFlagA() ;

	void SetFlagA(bool p0);

	bool IsFlagB() ;

	void SetFlagB(bool p0);

	bool IsFlagC() ;

	void SetFlagC(bool p0);
	
	bool IsFlagD() ;
	
	void SetFlagD(bool p0);
}
