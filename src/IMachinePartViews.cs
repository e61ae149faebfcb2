/*
 * Holds nine GameObject view slots, one per part: head, body, leg, arm, weapon, shield, engine,
 * cockpit and turret, each with a getter and setter.
 */
using UnityEngine;

internal interface IMachinePartViews
{
	/// <summary>
	/// Getters and setters come in matched pairs, so adding a part means declaring both.
	/// </summary>
	GameObject GetHeadView();
	void SetHeadView(GameObject view);
	GameObject GetBodyView();
	void SetBodyView(GameObject view);
	GameObject GetLegView();
	void SetLegView(GameObject view);
	GameObject GetArmView();
	void SetArmView(GameObject view);
	GameObject GetWeaponView();
	void SetWeaponView(GameObject view);
	GameObject GetShieldView();
	void SetShieldView(GameObject view);
	GameObject GetEngineView();
	void SetEngineView(GameObject view);
	GameObject GetCockpitView();
	void SetCockpitView(GameObject view);
	GameObject GetTurretView();
	void SetTurretView(GameObject view);
}
