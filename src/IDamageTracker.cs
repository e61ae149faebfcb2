using System.Collections.Generic;
/// <summary>
/// Legacy component holding hit counts, damage totals and four per-target dictionaries keyed by
/// GameObject.
/// </summary>
internal interface IDamageTracker : Svelto.ES.Legacy.IComponent
{

	int GetHitCount();

	int GetMaxHitCount();

	int GetActiveCount();

	float GetDamageTotal();

	float GetDamageRate();

	float GetCooldown();

	/// <summary>
	/// The four getters differ in value type: damage, delay and weight are float, and hits are int.
	/// </summary>
	Dictionary<UnityEngine.GameObject, float> GetDamageByTarget();

	Dictionary<UnityEngine.GameObject, int> GetHitsByTarget();

	Dictionary<UnityEngine.GameObject, float> GetDelayByTarget();

	Dictionary<UnityEngine.GameObject, float> GetWeightByTarget();

	void SetHitCount(int p0);

	void SetMaxHitCount(int p0);

	void SetDamageTotal(float p0);

	void SetDamageRate(float p0);

	void SetCooldown(float p0);

	void AddTarget(UnityEngine.GameObject p0);

	void RemoveTarget(UnityEngine.GameObject p0);

	void ClearTarget(UnityEngine.GameObject p0);

	void ResetTarget(UnityEngine.GameObject p0);

	void SetDelayForTarget(UnityEngine.GameObject p0, float p1);

	void SetHitsForTarget(UnityEngine.GameObject p0, int p1);

	void SetWeightForTarget(UnityEngine.GameObject p0, float p1);

	void SetDamageForTarget(UnityEngine.GameObject p0, float p1);
}
