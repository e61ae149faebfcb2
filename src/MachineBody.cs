using UnityEngine;

/// <summary>
/// One rigid part of a machine: its body and the object that carries it.
/// </summary>
internal sealed class MachineBody
{
	public Rigidbody rigidbody;
	public GameObject gameObject;
}
