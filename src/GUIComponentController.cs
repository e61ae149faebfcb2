namespace Robocraft.GUI
{
	/// <summary>
	/// A GUI component that the component factory has built on its view.
	/// </summary>
	internal sealed class GUIComponentController
	{
		public GUIComponentController(GenericComponentBase component)
		{
			GUIComponent = component;
		}

		public GenericComponentBase GUIComponent { get; private set; }
	}
}
