/*
 * Reads and writes one Vector3 through GetVector and SetVector.
 */
using UnityEngine;

interface IVectorHolder
{
    Vector3 GetVector();
    void SetVector(Vector3 value);
}
