using Simulation.Hardware.Weapons;
using UnityEngine;

/// <summary>
/// Where a machine's cells are in the world.
/// </summary>
internal static class BlockPositionCalculator
{
	/// <summary>
	/// The cell's position on the body, one unit a cell from the body's origin, turned with it.
	/// </summary>
	public static Vector3 GetCellWorldPosition(Byte3 cell, Rigidbody body, TargetType type)
	{
		return body.position + body.transform.rotation * new Vector3(cell.x, cell.y, cell.z);
	}
}
