/// <summary>
/// Getter and setter pairs for one int and three floats, A to C.
/// </summary>
internal interface IStatsPairs
{

	int GetIntA();

	void SetIntA(int value);

	float GetFloatA();

	void SetFloatA(float value);

	float GetFloatB();

	void SetFloatB(float value);

	float GetFloatC();

	void SetFloatC(float value);

}
