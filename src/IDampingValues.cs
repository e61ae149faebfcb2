/// <summary>
/// Holds three read-write damping floats, A to C, a read-only D, and enabled and locked flags.
/// </summary>
internal interface IDampingValues
{

	float GetDampingA();

	void SetDampingA(float value);

	float GetDampingB();

	void SetDampingB(float value);

	float GetDampingC();

	void SetDampingC(float value);

	float GetDampingD();

	bool IsDampingEnabled();

	bool IsDampingLocked();
}
