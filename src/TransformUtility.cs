using UnityEngine;

internal static class TransformUtility
{
	/// <summary>
	/// Whether parent is the child itself or lies above it.
	/// </summary>
	public static bool IsParentOf(Transform parent, Transform child)
	{
		for (Transform node = child; node != null; node = node.parent)
		{
			if (node == parent)
			{
				return true;
			}
		}
		return false;
	}
}
