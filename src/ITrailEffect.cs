/// <summary>
/// Wraps a trail GameObject and TrailRenderer with settable time and emitting state, a read-only
/// width, and a settable frame count.
/// </summary>
internal interface ITrailEffect
{

	UnityEngine.GameObject GetTrailObject() ;

	UnityEngine.TrailRenderer GetTrailRenderer() ;

	float GetTrailTime() ;

	void SetTrailTime(float time) ;

	float GetTrailWidth() ;

	bool IsTrailEmitting() ;

	void SetTrailEmitting(bool emitting) ;

	int frameCount
	{
		get;
		set;
	}

}
