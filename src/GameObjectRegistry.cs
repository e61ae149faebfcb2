using UnityEngine;

namespace Robocraft.GUI
{
	/// <summary>
	/// A list's rows: the objects right under the list's view, in order.
	/// </summary>
	internal sealed class GameObjectRegistry
	{
		private readonly Transform _list;

		public GameObjectRegistry(Transform list)
		{
			_list = list;
		}

		public bool IsThisGameObjectOneOfMine(GameObject row)
		{
			return row != null && row.transform.parent == _list;
		}

		/// <summary>
		/// -1 for an object that is not a row of the list.
		/// </summary>
		public int GetIndexOfGameObjectInList(GameObject row)
		{
			int index = 0;
			foreach (Transform node in _list.GetComponentsInChildren<Transform>(true))
			{
				if (node.parent != _list)
				{
					continue;
				}
				if (node.gameObject == row)
				{
					return index;
				}
				index++;
			}
			return -1;
		}

		/// <summary>
		/// The rows that are shown.
		/// </summary>
		public int CountShownRows()
		{
			int count = 0;
			foreach (Transform node in _list.GetComponentsInChildren<Transform>(false))
			{
				if (node.parent == _list)
				{
					count++;
				}
			}
			return count;
		}
	}
}
