/*
 * Supplies root, model and effect GameObjects plus a float height.
 */
using UnityEngine;

internal interface IPlayerObjects
{
	GameObject GetRootObject();
	GameObject GetModelObject();
	GameObject GetEffectObject();
	float GetHeight();
}
