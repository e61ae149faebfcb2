/*
 * Provides target and origin GameObjects, a list of Transforms, and a settable int layer.
 */
using System.Collections.Generic;
using UnityEngine;
internal interface ITargetHolder
{
	GameObject GetTargetObject() ;

	GameObject GetOriginObject() ;

	List<Transform> GetTransforms() ;

	int GetTargetLayer() ;

	void SetTargetLayer(int layer);
}
