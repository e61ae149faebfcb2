/// <summary>
/// A one-value enum; OffScreen is 0, so it is also the default.
/// </summary>
internal enum TopBarStyle
{
	OffScreen
}
