/// <summary>
/// A two-value enum; Default is 0, so an unset field reads Default.
/// </summary>
internal enum ViewStyle
{
	Default,
	Hidden
}
