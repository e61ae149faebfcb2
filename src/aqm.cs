using UnityEngine;

/// <summary>
/// Switches the collisions of an object and its children on or off.
/// </summary>
internal sealed class aqm
{
	public void pud(bool enabled, GameObject target)
	{
		foreach (Collider collider in target.GetComponentsInChildren<Collider>(true))
		{
			collider.enabled = enabled;
		}
	}
}
