/*
 * Heat model contract: current heat, max, threshold, limit, increase and multiplier values,
 * read-only cooling and decay values, and heat and glow renderers.
 */
using Svelto.ECS.Legacy;
using UnityEngine;

internal interface IHeatState
{
	/// <summary>
	/// Current heat is read-only here; no setter is declared for it.
	/// </summary>
	float GetHeat();
	float GetMaxHeat();
	void SetMaxHeat(float maxHeat);
	float GetCoolingRate();
	float GetOverheatThreshold();
	void SetOverheatThreshold(float threshold);
	Renderer GetHeatRenderer();
	Renderer GetGlowRenderer();
	float GetHeatScale();
	float GetHeatLimit();
	void SetHeatLimit(float limit);
	float GetCoolingDelay();
	float GetHeatIncrease();
	void SetHeatIncrease(float increase);
	float GetHeatDecay();
	float GetHeatMultiplier();
	void SetHeatMultiplier(float multiplier);
	/// <summary>
	/// Overheat, cooled and heat-changed notices each come as a Dispatcher typed with this
	/// interface and int.
	/// </summary>
	Dispatcher<IHeatState, int> GetOverheatDispatcher();
	Dispatcher<IHeatState, int> GetCooledDispatcher();
	Dispatcher<IHeatState, int> GetHeatChangedDispatcher();
}
