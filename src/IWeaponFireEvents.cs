using Svelto.ECS.Legacy;

/// <summary>
/// What a weapon's shot sets off, each told with the weapon's node id: the muzzle effect, the
/// sound, the recoil and the ammo change.
/// </summary>
internal interface IWeaponFireEvents
{
	Dispatcher<IWeaponFireEvents, int> onFireEffect { get; }

	Dispatcher<IWeaponFireEvents, int> onFireSound { get; }

	Dispatcher<IWeaponFireEvents, int> onRecoil { get; }

	Dispatcher<IWeaponFireEvents, int> onAmmoChanged { get; }
}
