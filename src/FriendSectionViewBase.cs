using UnityEngine;

/// <summary>
/// The view of a section of the friends screen.
/// </summary>
internal abstract class FriendSectionViewBase : MonoBehaviour
{
}
