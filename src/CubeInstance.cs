using UnityEngine;

/// <summary>
/// Marks the GameObject of one placed cube.
/// </summary>
internal sealed class CubeInstance : MonoBehaviour
{
	public CubeTypeID cubeType;
}
