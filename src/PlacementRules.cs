using UnityEngine;

/// <summary>
/// A cube goes on a cell of the grid (whose cells are Byte3 positions) and is turned by whole
/// quarter turns.
/// </summary>
internal sealed class PlacementRules
{
	public bool CheckValidPlacement(Vector3 position, Quaternion rotation, CubeTypeID cube)
	{
		return GetValidPlacementFlags(position, rotation, cube) == InvalidPlacementType.None;
	}

	public InvalidPlacementType GetValidPlacementFlags(Vector3 position, Quaternion rotation, CubeTypeID cube)
	{
		InvalidPlacementType flags = InvalidPlacementType.None;
		if (!InGrid(position.x) || !InGrid(position.y) || !InGrid(position.z))
		{
			flags |= InvalidPlacementType.OutsideGrid;
		}
		if (!OnAxis(rotation * Vector3.up) || !OnAxis(rotation * new Vector3(0f, 0f, 1f)))
		{
			flags |= InvalidPlacementType.NotAligned;
		}
		return flags;
	}

	private static bool InGrid(float value)
	{
		return value >= byte.MinValue && value <= byte.MaxValue;
	}

	private static bool OnAxis(Vector3 direction)
	{
		return Whole(direction.x) && Whole(direction.y) && Whole(direction.z);
	}

	private static bool Whole(float value)
	{
		return System.Math.Abs(value - Mathf.RoundToInt(value)) < 0.001f;
	}
}
