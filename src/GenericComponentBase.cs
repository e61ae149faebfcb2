namespace Robocraft.GUI
{
	/// <summary>
	/// A GUI component: its view, its messages and the data source it shows. A new data source
	/// refreshes it.
	/// </summary>
	internal abstract class GenericComponentBase
	{
		private IItemList _dataSource;
		private string _name;
		private GUIScreenRoot _screenRoot;

		public abstract IGenericComponentView GetView();

		public abstract void SetView(IGenericComponentView view);

		public virtual void HandleMessage(GenericComponentMessage message)
		{
		}

		public void ComponentName(string name)
		{
			_name = name;
		}

		/// <summary>
		/// The component's name: the originator of the messages that it sends.
		/// </summary>
		public string GetComponentName()
		{
			return _name;
		}

		internal void SetScreenRoot(GUIScreenRoot screenRoot)
		{
			_screenRoot = screenRoot;
		}

		/// <summary>
		/// Once named, the component hears the messages that its screen sends to its name; one built
		/// without a screen hears none.
		/// </summary>
		public void SetupComponent()
		{
			if (_screenRoot != null)
			{
				_screenRoot.Add(this);
			}
		}

		public void SetDataSource(IItemList dataSource)
		{
			_dataSource = dataSource;
			OnRefresh();
		}

		protected IItemList GetDataSource()
		{
			return _dataSource;
		}

		protected virtual void OnDataChanged(int dataKey)
		{
		}

		protected virtual void OnRefresh()
		{
		}
	}
}
