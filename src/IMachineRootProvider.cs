/*
 * Exposes a read-only GameObject property named machineRoot.
 */
using UnityEngine;

internal interface IMachineRootProvider
{
	GameObject machineRoot { get; }
}
