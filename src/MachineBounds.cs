using UnityEngine;

internal sealed class MachineBounds
{
	/// <summary>
	/// In RegisterExistingMachineClientCommand, both vectors are copied from the server's
	/// registration message.
	/// </summary>
	public Vector3 size;
	public Vector3 centre;
}
