using UnityEngine;

/// <summary>
/// An occupied cell of a machine grid: its block and the block's object.
/// </summary>
internal sealed class MachineCell
{
	public BlockInfo block;
	public GameObject cellObject;
}
