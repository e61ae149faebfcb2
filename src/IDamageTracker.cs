/*
 * Component contract for hits and damage. It holds a hit count and its maximum, an active count, a
 * damage total, rate and cooldown, plus per-target damage, hit, delay and weight maps keyed by
 * GameObject.
 */
using System.Collections.Generic;
internal interface IDamageTracker : Svelto.ES.Legacy.IComponent
{

	int GetHitCount();

	int GetMaxHitCount();

	int GetActiveCount();

	float GetDamageTotal();

	float GetDamageRate();

	float GetCooldown();

	Dictionary<UnityEngine.GameObject, float> GetDamageByTarget();

	Dictionary<UnityEngine.GameObject, int> GetHitsByTarget();

	Dictionary<UnityEngine.GameObject, float> GetDelayByTarget();

	Dictionary<UnityEngine.GameObject, float> GetWeightByTarget();

	void SetHitCount(int value);

	void SetMaxHitCount(int value);

	void SetDamageTotal(float value);

	void SetDamageRate(float value);

	void SetCooldown(float value);

	/// <summary>
	/// Targets are GameObjects, the same key type used by all four per-target dictionaries and
	/// their setters.
	/// </summary>
	void AddTarget(UnityEngine.GameObject target);

	void RemoveTarget(UnityEngine.GameObject target);

	void ClearTarget(UnityEngine.GameObject target);

	void ResetTarget(UnityEngine.GameObject target);

	void SetDelayForTarget(UnityEngine.GameObject target, float delay);

	void SetHitsForTarget(UnityEngine.GameObject target, int hits);

	void SetWeightForTarget(UnityEngine.GameObject target, float weight);

	void SetDamageForTarget(UnityEngine.GameObject target, float damage);
}
