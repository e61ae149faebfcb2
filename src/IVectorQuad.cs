/*
 * Four Vector3 values, pivot, target, center and offset, each read and written through its own
 * get/set pair.
 */
using UnityEngine;

interface IVectorQuad
{
    Vector3 GetPivot();
    void SetPivot(Vector3 value);
    Vector3 GetTarget();
    void SetTarget(Vector3 value);
    Vector3 GetCenter();
    void SetCenter(Vector3 value);
    Vector3 GetOffset();
    void SetOffset(Vector3 value);
}
