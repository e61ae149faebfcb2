/// <summary>
/// Read-only cone angle and extra hit count for cone-shaped hit settings.
/// </summary>
internal interface IConeHitSettings
{
	float coneAngle { get; }
	int additionalHits { get; }
}
