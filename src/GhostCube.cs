using UnityEngine;

namespace Mothership
{
	/// <summary>
	/// The cube the player is about to place: its type, the grid cell it would go to and its turn.
	/// </summary>
	internal sealed class GhostCube
	{
		public CubeTypeID currentCube;
		public Int3 finalGridPos;
		public Quaternion rotation = Quaternion.identity;

		public Quaternion GetFinalCubeRotation()
		{
			return rotation;
		}
	}
}
