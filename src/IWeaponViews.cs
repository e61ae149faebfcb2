using UnityEngine;

/// <summary>
/// The three members of IWeaponObjects plus ammo and reload name strings.
/// </summary>
internal interface IWeaponViews
{
	GameObject GetMuzzleObject();
	GameObject GetProjectileObject();
	string GetFireName();
	string GetAmmoName();
	string GetReloadName();
}
