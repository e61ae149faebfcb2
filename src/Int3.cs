using UnityEngine;

/// <summary>
/// A grid position that may lie outside the grid.
/// </summary>
internal struct Int3
{
	public int x;
	public int y;
	public int z;

	public Int3(int x, int y, int z)
	{
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public Vector3 ToVector3()
	{
		return new Vector3(x, y, z);
	}
}
