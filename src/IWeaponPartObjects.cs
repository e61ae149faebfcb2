using UnityEngine;

/// <summary>
/// Declares the same three members as IWeaponObjects, as a separate type.
/// </summary>
internal interface IWeaponPartObjects
{
	GameObject GetMuzzleObject();
	GameObject GetProjectileObject();
	string GetFireName();
}
