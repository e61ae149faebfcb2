namespace Robocraft.GUI
{
	/// <summary>
	/// An item that a list shows in a row.
	/// </summary>
	internal sealed class ListItemViewModel
	{
	}
}
