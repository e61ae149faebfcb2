using UnityEngine;

/// <summary>
/// Supplies muzzle and projectile GameObjects plus a fire name string.
/// </summary>
internal interface IWeaponObjects
{
	GameObject GetMuzzleObject();
	GameObject GetProjectileObject();
	string GetFireName();
}
