/// <summary>
/// Four navigation results valued 0 to 3, None first and Cancelled last.
/// </summary>
internal enum NavigationModel
{
	None,
	Default,
	Handled,
	Cancelled
}
