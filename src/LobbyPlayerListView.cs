/*
 * Reports the player list as open only while its object is active in the hierarchy, so a hidden
 * parent also makes it closed.
 */
using UnityEngine;

internal sealed class LobbyPlayerListView : MonoBehaviour
{
	public bool IsOpen()
	{
		return gameObject.activeInHierarchy;
	}
}
