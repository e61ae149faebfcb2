/*
 * Five get/set pairs: position, velocity, force and offset as Vector3 values, and speed as a
 * float.
 */
using UnityEngine;

interface IVectorTriple
{
    Vector3 GetPosition();
    void SetPosition(Vector3 value);
    Vector3 GetVelocity();
    void SetVelocity(Vector3 value);
    Vector3 GetForce();
    void SetForce(Vector3 value);
    float GetSpeed();
    void SetSpeed(float value);
    Vector3 GetOffset();
    void SetOffset(Vector3 value);
}
