/// <summary>
/// Holds read-write X and Y scale floats.
/// </summary>
internal interface IScaleValues
{

	float GetScaleX();

	void SetScaleX(float value);

	float GetScaleY();

	void SetScaleY(float value);

}
