namespace Robocraft.GUI
{
	/// <summary>
	/// A button on its view.
	/// </summary>
	internal sealed class ButtonComponent : aka
	{
		private GenericComponentViewBase _view;

		public override bui GetView()
		{
			return _view;
		}

		public override void SetView(bui view)
		{
			_view = view as GenericComponentViewBase;
		}
	}
}
