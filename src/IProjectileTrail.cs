using UnityEngine;

/// <summary>
/// A projectile's trail: the frames it has been placed for, its object and renderer, and the time
/// left before it is hidden.
/// </summary>
internal interface IProjectileTrail
{
	int frameCount { get; set; }

	GameObject trailRendererObject { get; }

	TrailRenderer projectileTrail { get; }

	float disableCountdown { get; set; }
}
