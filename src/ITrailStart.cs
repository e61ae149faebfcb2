using UnityEngine;

/// <summary>
/// Where a projectile's trail starts: the launch point, the flight direction and the point it falls
/// back to.
/// </summary>
internal interface ITrailStart
{
	Vector3 GetStartPoint();

	Vector3 GetDirection();

	Vector3 GetFallbackPoint();
}
