/*
 * Holds three read-only prefabs, one each for the local player, allies and enemies.
 */
using UnityEngine;
internal interface IEffectPrefabs
{
	GameObject LocalPlayerEffectPrefab
	{
		get;
	}

	GameObject AllyEffectPrefab
	{
		get;
	}

	GameObject EnemyEffectPrefab
	{
		get;
	}
}
