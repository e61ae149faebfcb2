/*
 * Pairs a Unity transform with a highlight material as one value.
 */
using UnityEngine;

struct HighlightSlot
{
    public Transform TargetTransform;
    public Material HighlightMaterial;
}
