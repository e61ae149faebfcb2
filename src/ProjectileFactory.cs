using Simulation.Hardware.Weapons.RocketLauncher;
using UnityEngine;

/// <summary>
/// Builds a weapon's projectile at the launch position; it stays inactive until it is launched.
/// </summary>
internal sealed class ProjectileFactory
{
	public MonoBehaviour Build(RocketNode node, ref Vector3 position, ref Vector3 direction)
	{
		GameObject projectile = new GameObject("RocketLauncherProjectile");
		projectile.SetActive(false);
		projectile.transform.position = position;
		return projectile.AddComponent<RocketLauncherProjectileMonoBehaviour>();
	}
}
