/// <summary>
/// Get and set access to a single float speed.
/// </summary>
internal interface ISpeedValue
{
	float GetSpeed();
	void SetSpeed(float speed);
}
