/// <summary>
/// Getter and setter pairs for three ints (A to C), one Byte3 and four flags (A to D).
/// </summary>
internal interface IPlayerSettings
{
	int GetIntA() ;

	void SetIntA(int value);

	int GetIntB() ;

	void SetIntB(int value);

	int GetIntC() ;

	void SetIntC(int value);

	Byte3 GetByte3() ;

	void SetByte3(Byte3 value);

	bool IsFlagA() ;

	void SetFlagA(bool value);

	bool IsFlagB() ;

	void SetFlagB(bool value);

	bool IsFlagC() ;

	void SetFlagC(bool value);
	
	bool IsFlagD() ;
	
	void SetFlagD(bool value);
}
