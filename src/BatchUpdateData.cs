using Svelto.DataStructures;
using UnityEngine;

/// <summary>
/// A batch of a machine's cubes that changed together: whose they are, who hit them, and whether
/// they were destroyed, are protonium and are the machine's last.
/// </summary>
internal sealed class BatchUpdateData
{
	public FasterList<BlockInfo> cubes;
	public IMachineGridView Grid;
	public Rigidbody body;
	public int playerId;
	public int hitOwnerId;
	public bool isDestroyed;
	public bool isProtonium;
	public bool isFinal;
}
