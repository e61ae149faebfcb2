/*
 * Supplies start and end Vector3 positions through two getters.
 */
using UnityEngine;

internal interface IPositionPair
{
	Vector3 GetStartPosition();
	Vector3 GetEndPosition();
}
