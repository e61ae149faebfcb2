/*
 * Pairs a float magnitude getter with a read-only Vector3 direction property.
 */
using UnityEngine;

internal interface IDirectional
{
	float GetMagnitude();
	Vector3 direction { get; }
}
