/*
 * Returns one Vector3.
 */
using UnityEngine;
internal interface IVectorProvider
{
	Vector3 GetVector();
}
