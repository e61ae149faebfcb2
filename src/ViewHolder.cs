using UnityEngine;

/// <summary>
/// Holds a single reference to a root GameObject.
/// </summary>
internal sealed class ViewHolder
{
    public GameObject Root;
}
