/*
 * Read-write Vector3 peviousCentreOfMass and float distance properties.
 */
using UnityEngine;

internal interface IPhysicsState
{
	Vector3 peviousCentreOfMass { get; set; }
	float distance { get; set; }
}
