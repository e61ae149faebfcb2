using System.Collections.Generic;
using UnityEngine;

internal static partial class GameObjectUtility
{
	/// <summary>
	/// The first GameObject named name below parent, depth first; inactive ones only when asked.
	/// </summary>
	public static GameObject FindByName(GameObject parent, string name, bool includeInactive)
	{
		foreach (Transform child in parent.GetComponentsInChildren<Transform>(includeInactive))
		{
			if (child.gameObject != parent && child.gameObject.name == name)
			{
				return child.gameObject;
			}
		}
		return null;
	}

	/// <summary>
	/// Adds every T on go and below it, inactive ones included, to list.
	/// </summary>
	public static void GetAllComponents<T>(GameObject go, ref List<T> list) where T : Component
	{
		list.AddRange(go.GetComponentsInChildren<T>(true));
	}
}
