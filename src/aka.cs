namespace Robocraft.GUI
{
	/// <summary>
	/// A GUI component: its view, its messages and the data source it shows. A new data source
	/// refreshes it.
	/// </summary>
	internal abstract class aka
	{
		private dqc _dataSource;

		public abstract bui GetView();

		public abstract void SetView(bui view);

		public virtual void HandleMessage(GenericComponentMessage message)
		{
		}

		public void SetDataSource(dqc dataSource)
		{
			_dataSource = dataSource;
			OnRefresh();
		}

		protected dqc ofz()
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
