/// <summary>
/// Exposes five read-only floats, A through E.
/// </summary>
internal interface IFloatParams
{

	float GetParamA();

	float GetParamB();

	float GetParamC();

	float GetParamD();

	float GetParamE();

}
