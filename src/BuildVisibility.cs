/// <summary>
/// Two build visibilities, Tutorial and All, valued 0 and 1 by default.
/// </summary>
internal enum BuildVisibility
{
	Tutorial,
	All
}
