internal interface IStatsPairs
{

	/// <summary>
	/// One int and three floats, each with its own getter and setter.
	/// </summary>
	int GetIntA();

	void SetIntA(int p0);

	float GetFloatA();

	void SetFloatA(float p0);

	float GetFloatB();

	void SetFloatB(float p0);

	float GetFloatC();

	void SetFloatC(float p0);

}
