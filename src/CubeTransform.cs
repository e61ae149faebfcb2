/*
 * Pairs a Byte3 position with a Unity Quaternion rotation in one struct.
 */
using UnityEngine;

struct CubeTransform
{
    public Byte3    Position;
    public Quaternion   Rotation;
}
