using UnityEngine;

/// <summary>
/// Tints one machine part by the health it is given, 1 for unharmed.
/// </summary>
internal sealed class MachinePartColorUpdater : MonoBehaviour
{
	internal float health = 1f;

	public void SetHealth(float healthRatio)
	{
		health = healthRatio;
	}
}
