namespace Robocraft.GUI
{
	/// <summary>
	/// A list component: it shows up to a page of items in the rows under its view. A click on a
	/// row's button reaches it as ButtonWithinListClicked; RefreshData counts the rows shown anew.
	/// </summary>
	internal abstract class ListComponentBase<T> : GenericComponentBase
	{
		private GenericComponentViewBase _view;

		protected GameObjectRegistry GameObjectRegistry;

		/// <summary>
		/// The rows shown when the list was last counted.
		/// </summary>
		protected int _shownRows;

		public abstract int GetPageIndex();

		public abstract int GetItemLimit();

		public override IGenericComponentView GetView()
		{
			return _view;
		}

		public override void SetView(IGenericComponentView view)
		{
			_view = view as GenericComponentViewBase;
			GameObjectRegistry = new GameObjectRegistry(_view.transform);
			OnRefresh();
		}

		public override void HandleMessage(GenericComponentMessage message)
		{
			HandleListMessage(message);
		}

		public virtual void HandleListMessage(GenericComponentMessage message)
		{
			if (message.Message == MessageType.RefreshData)
			{
				OnRefresh();
			}
		}

		protected override void OnRefresh()
		{
			_shownRows = GameObjectRegistry.CountShownRows();
		}

		/// <summary>
		/// Whether the row lies past the rows shown or past the page's limit.
		/// </summary>
		protected bool IsOutsideShownRows(int index, int shownRows, int itemLimit)
		{
			return index >= shownRows || index >= itemLimit;
		}

		/// <summary>
		/// A click on a row that the list did not count: the list counts its rows again instead of
		/// passing the click on.
		/// </summary>
		protected void RecountRows(int index)
		{
			OnRefresh();
		}
	}
}
