/*
 * Get/set pairs for motion tuning and state. These cover five float tuning values, target and last
 * rotations, grounded, sliding and moving flags, and target position and velocity vectors. Every
 * member is a plain getter or a single-argument setter.
 */
using UnityEngine;

interface IPhysicsTuning
{
    float GetSmoothTime();
    void SetSmoothTime(float value);
    float GetMaxSpeed();
    void SetMaxSpeed(float value);
    float GetDamping();
    void SetDamping(float value);
    float GetStiffness();
    void SetStiffness(float value);
    float GetDrag();
    void SetDrag(float value);
    Quaternion GetTargetRotation();
    void SetTargetRotation(Quaternion value);
    Quaternion GetLastRotation();
    void SetLastRotation(Quaternion value);
    bool IsGrounded();
    void SetGrounded(bool value);
    bool IsSliding();
    void SetSliding(bool value);
    bool IsMoving();
    void SetMoving(bool value);
    Vector3 GetTargetPosition();
    void SetTargetPosition(Vector3 value);
    Vector3 GetVelocity();
    void SetVelocity(Vector3 value);
}
