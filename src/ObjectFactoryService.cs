using UnityEngine;

/// <summary>
/// Builds the objects that the server spawns in the arena.
/// </summary>
internal sealed class ObjectFactoryService
{
	/// <summary>
	/// A blank object named after its object id, placed one unit a cell from the arena's origin.
	/// </summary>
	public GameObject CreateObject(Byte3 gridPosition, int objectId)
	{
		GameObject spawned = new GameObject(objectId.ToString());
		spawned.transform.position = new Vector3(gridPosition.x, gridPosition.y, gridPosition.z);
		return spawned;
	}
}
