/*
 * Placement check that accepts every cube at any position and rotation.
 */
using UnityEngine;

internal class CubePlacementValidator : ICubePlacementCheck
{
    public virtual bool CanPlace(Vector3 position, Quaternion rotation, CubeTypeID cubeType)
    {
        return true;
    }
}
