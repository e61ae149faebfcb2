/// <summary>
/// Scale getter and setter with min and max setters and ResetScale.
/// </summary>
internal interface IScaleController
{
	float GetScale();
	void SetScale(float scale);
	void SetMinScale(float scale);
	void SetMaxScale(float scale);
	void ResetScale();
}
