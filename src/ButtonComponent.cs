namespace Robocraft.GUI
{
	/// <summary>
	/// A button on its view.
	/// </summary>
	internal sealed class ButtonComponent : GenericComponentBase
	{
		private GenericComponentViewBase _view;

		public override IGenericComponentView GetView()
		{
			return _view;
		}

		public override void SetView(IGenericComponentView view)
		{
			_view = view as GenericComponentViewBase;
		}
	}
}
