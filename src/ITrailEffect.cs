internal interface ITrailEffect
{

	UnityEngine.GameObject GetTrailObject() ;

	UnityEngine.TrailRenderer GetTrailRenderer() ;

	float GetTrailTime() ;

	void SetTrailTime(float p0) ;

	float GetTrailWidth() ;

	bool IsTrailEmitting() ;

	void SetTrailEmitting(bool p0) ;

	/// <summary>
	/// Trail width is read-only; time, emitting and frameCount are settable.
	/// </summary>
	int frameCount
	{
		get;
		set;
	}

}
