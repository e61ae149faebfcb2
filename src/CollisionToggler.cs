using UnityEngine;

/// <summary>
/// Switches the collisions of an object and its children on or off.
/// </summary>
internal sealed class CollisionToggler
{
	public void SetCollisionsEnabled(bool enabled, GameObject target)
	{
		foreach (Collider collider in target.GetComponentsInChildren<Collider>(true))
		{
			collider.enabled = enabled;
		}
	}
}
