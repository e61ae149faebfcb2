using UnityEngine;

namespace Robocraft.GUI
{
	/// <summary>
	/// A click on a button within a list: the row, its index in the list, the row's item and the
	/// button's name.
	/// </summary>
	internal sealed class ListItemData : IGenericComponentDataContainer
	{
		private readonly ListItemClickData _click;

		public ListItemData(GameObject row, int index, object item, string buttonName)
		{
			_click.row = row;
			_click.index = index;
			_click.item = item;
			_click.buttonName = buttonName;
		}

		public T UnpackData<T>()
		{
			return (T)(object)_click;
		}

		internal struct ListItemClickData
		{
			public GameObject row;
			public int index;
			public object item;
			public string buttonName;
		}
	}
}
