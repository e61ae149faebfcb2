namespace Robocraft.GUI
{
	/// <summary>
	/// A GUI component that the component factory has built on its view.
	/// </summary>
	internal sealed class GUIComponentController
	{
		public GUIComponentController(aka component)
		{
			GUIComponent = component;
		}

		public aka GUIComponent { get; private set; }
	}
}
