/*
 * Produces a time-driven wobble. Each tick advances a phase by 50 degrees per second and sets a
 * sine offset with amplitude 10. ApplyWobble scales a height by a curve evaluated at the distance
 * plus that offset, clamped to the range. GetDampedOffset shrinks the offset by one minus the
 * curve value at the unshifted distance. The range defaults to 1000, and SetRange changes it for
 * all later calls.
 */
using UnityEngine;

internal sealed class WobbleMotion : Svelto.Ticker.Legacy.ITickable, Svelto.Ticker.Legacy.ITickableBase
{
	public void Tick(float deltaSec)
	{
		// After 1.8 s the counter is 90, giving sin(90°) and an offset of 10. A full cycle takes
		// 360 / 50 = 7.2 s.
		counter += deltaSec * 50.0f;
		offset = 10.0f * Mathf.Sin(Mathf.Deg2Rad * counter);
	}
	
	public Vector3 ApplyWobble(Vector3 vec3ObjPosition, float distance)
	{
		// The shifted distance is clamped to [0, maxDistance]; with distance 995 and offset 10,
		// 1005 clamps to 1000.
		float curveValue = InterpollationCurves.Interpolate(Mathf.Clamp(distance + offset, 0f, maxDistance), maxDistance, InterpollationCurve.SharpInverseSquare);
		float distancePoint = vec3ObjPosition.y * curveValue;
		// Only the y component is replaced by the scaled height; x and z are returned unchanged.
		return (vec3ObjPosition - new Vector3(0, vec3ObjPosition.y, 0)) + Vector3.up * distancePoint;
	}

	public Vector3 ApplyWobble( Vector3 vec3ObjPosition, float distance, float maxDistanceScale )
	{
		// A scale of 0.5 with the default range clamps and evaluates the curve over 500 instead of
		// 1000.
		float scaledMaxDistance = maxDistance * maxDistanceScale;
		float curveValue = InterpollationCurves.Interpolate(Mathf.Clamp(distance + offset, 0f, scaledMaxDistance), scaledMaxDistance, InterpollationCurve.SharpInverseSquare);
		float distancePoint = vec3ObjPosition.y * curveValue;
		return (vec3ObjPosition - new Vector3(0, vec3ObjPosition.y, 0)) + Vector3.up * distancePoint;
	}

	public float ApplyWobble( float y, float distance )
	{
		float curveValue = InterpollationCurves.Interpolate(Mathf.Clamp(distance + offset, 0f, maxDistance), maxDistance, InterpollationCurve.SharpInverseSquare);
		return y * curveValue;
	}

	public float GetDampedOffset( float distance )
	{
		// The offset is not added here, so the damping depends only on the clamped distance.
		float damping = 1.0f - InterpollationCurves.Interpolate(Mathf.Clamp(distance, 0f, maxDistance), maxDistance, InterpollationCurve.SharpInverseSquare);
		return offset * damping;
	}
	
	public void SetRange( float range )
	{
		maxDistance = range;
	}

	public float GetRange()
	{
		return maxDistance;
	}

	private float offset;
	private float counter;
	private float maxDistance = 1000f;
}
