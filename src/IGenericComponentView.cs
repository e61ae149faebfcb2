namespace Robocraft.GUI
{
	/// <summary>
	/// A GUI component's view.
	/// </summary>
	internal interface IGenericComponentView
	{
	}
}
