using UnityEngine;

/// <summary>
/// Marks the friends screen's root, to which the friend list sends its signals.
/// </summary>
internal sealed class FriendViewEvent : MonoBehaviour
{
}
