/*
 * Get/set pairs for a weapon GameObject, ammo and maximum ammo counts, and a WeaponRaycast.
 */
using UnityEngine;

interface IWeaponSlot
{
    GameObject GetWeaponObject();
    void SetWeaponObject(GameObject value);
    int GetAmmo();
    void SetAmmo(int value);
    int GetMaxAmmo();
    void SetMaxAmmo(int value);
    WeaponRaycast GetRaycast();
    void SetRaycast(WeaponRaycast value);
}
