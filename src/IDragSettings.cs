/*
 * Read-only drag tuning: a start speed, an AnimationCurve, and the curve's span, force and slope.
 */
using UnityEngine;
internal interface IDragSettings
{
	float dragStartSpeed
	{
		get;
	}

	AnimationCurve dragCurve
	{
		get;
	}

	float dragCurveSpan
	{
		get;
	}

	float dragCurveForce
	{
		get;
	}

	float dragCurveSlope
	{
		get;
	}

}
