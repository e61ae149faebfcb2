/*
 * Get/set pairs for a position vector and a target position vector.
 */
using UnityEngine;

interface IVectorPair
{
    Vector3 GetPosition();
    void SetPosition(Vector3 value);
    Vector3 GetTargetPosition();
    void SetTargetPosition(Vector3 value);
}
