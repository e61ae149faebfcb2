/// <summary>
/// Curve shapes for InterpollationCurves.Interpolate; only SharpInverseSquare is declared.
/// </summary>
internal enum InterpollationCurve
{
	SharpInverseSquare
}
