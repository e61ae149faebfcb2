/*
 * A healer setup call plus getters for position, the cylinder and sphere shapes, and the mesh
 * collider.
 */
using UnityEngine;

interface IHealerColliders
{
    void InitHealer();
    Vector3 GetPosition();
    CollisionShape GetCylinder();
    CollisionShape[] GetSpheres();
    Collider GetMeshCollider();
}
