using UnityEngine;

/// <summary>
/// The respawn heal effects, for a friend and for an enemy, and how long their end animation runs.
/// </summary>
internal sealed class RespawnHealEffectData
{
	public GameObject respawnHealEffectPrefab;
	public GameObject respawnHealEffectEnemyPrefab;
	public float endAnimationDuration;
}
