/*
 * Holds display state for one cube face: visibility, selection, flip, and four corner positions
 * that start at the origin.
 */
using UnityEngine;

internal sealed class CubeFaceState
{
	public bool isVisible;
	public bool isSelected;
	public CubeFace face;
	public bool isFlipped;
	public Vector3 topLeft = Vector3.zero;
	public Vector3 topRight = Vector3.zero;
	public Vector3 bottomLeft = Vector3.zero;
	public Vector3 bottomRight = Vector3.zero;
}
