using UnityEngine;

internal sealed class LobbyPlayerListView : MonoBehaviour
{
}
