/*
 * A MonoBehaviour with no members; MinimapPresenter turns its game object on and off to show and
 * hide the minimap.
 */
using UnityEngine;

internal sealed class MinimapView : MonoBehaviour
{
}
