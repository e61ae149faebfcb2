internal interface IDampingValues
{

	float GetDampingA();

	void SetDampingA(float p0);

	float GetDampingB();

	void SetDampingB(float p0);

	float GetDampingC();

	void SetDampingC(float p0);

	/// <summary>
	/// D, enabled and locked are read-only; only A to C have setters.
	/// </summary>
	float GetDampingD();

	bool IsDampingEnabled();

	bool IsDampingLocked();
}
