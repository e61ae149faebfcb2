using UnityEngine;

/// <summary>
/// The view of a tab of the clan screen.
/// </summary>
internal abstract class ClanSectionViewBase : MonoBehaviour
{
}
