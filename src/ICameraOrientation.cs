/*
 * Supplies a camera orientation as a Unity Quaternion.
 */
using UnityEngine;

interface ICameraOrientation
{
    Quaternion GetCameraOrientation();
}
