/// <summary>
/// Holds five read-write float slots, A through E, each with its own getter and setter.
/// </summary>
internal interface IFloatGroup
{

	float GetGroupA();

	void SetGroupA(float value);

	float GetGroupB();

	void SetGroupB(float value);

	float GetGroupC();

	void SetGroupC(float value);

	float GetGroupD();

	void SetGroupD(float value);

	float GetGroupE();

	void SetGroupE(float value);

}
