internal interface IFloatGroup
{

	/// <summary>
	/// Five float values, A to E, each with its own getter and setter.
	/// </summary>
	float GetGroupA();

	void SetGroupA(float p0);

	float GetGroupB();

	void SetGroupB(float p0);

	float GetGroupC();

	void SetGroupC(float p0);

	float GetGroupD();

	void SetGroupD(float p0);

	float GetGroupE();

	void SetGroupE(float p0);

}
