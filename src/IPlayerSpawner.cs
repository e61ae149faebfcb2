/*
 * Enumerator-based delayed player spawn plus AddPlayerObject and RemovePlayerObject for player
 * GameObjects.
 */
using System.Collections;
using UnityEngine;

internal interface IPlayerSpawner
{
	IEnumerator SpawnPlayer(float delay, bool isLocal, int playerId, GameObject playerObject);
	void AddPlayerObject(GameObject playerObject);
	void RemovePlayerObject(GameObject playerObject);
}
