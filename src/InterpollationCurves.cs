internal static class InterpollationCurves
{
	/// <summary>
	/// Maps value in [0, max] to a weight in [0, 1] along the curve: SharpInverseSquare falls from
	/// 1 at zero to 0 at max as the square of the remaining distance.
	/// </summary>
	public static float Interpolate(float value, float max, InterpollationCurve curve)
	{
		float remaining = 1f - value / max;
		return remaining * remaining;
	}
}
