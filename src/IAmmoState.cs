/// <summary>
/// Get and set pairs for ammo count, reload time, spread and recoil values.
/// </summary>
internal interface IAmmoState
{
	int GetAmmo();
	void SetAmmo(int ammo);
	float GetReloadTime();
	void SetReloadTime(float reloadTime);
	float GetSpread();
	void SetSpread(float spread);
	float GetRecoil();
	void SetRecoil(float recoil);
}
