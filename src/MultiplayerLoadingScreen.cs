using UnityEngine;

/// <summary>
/// The loading screen shown while the multiplayer lobby starts; the lobby's player list is under it.
/// </summary>
internal sealed class MultiplayerLoadingScreen : MonoBehaviour
{
}
