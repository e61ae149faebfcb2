namespace Robocraft.GUI
{
	/// <summary>
	/// An image, and the direction that its picture is shifted in.
	/// </summary>
	internal sealed class ImageComponent : GenericComponentBase, IGUIImage
	{
		private GenericComponentViewBase _view;
		private int _shiftDirection;

		public override IGenericComponentView GetView()
		{
			return _view;
		}

		public override void SetView(IGenericComponentView view)
		{
			_view = view as GenericComponentViewBase;
		}

		public void SetImageShiftDir(int direction)
		{
			_shiftDirection = direction;
		}
	}
}
