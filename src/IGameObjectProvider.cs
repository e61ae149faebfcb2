using UnityEngine;

/// <summary>
/// Gives access to the backing Unity GameObject.
/// </summary>
internal interface IGameObjectProvider
{
	GameObject GetGameObject();
}
