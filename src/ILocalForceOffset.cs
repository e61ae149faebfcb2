/*
 * Exposes one settable Vector3 local force offset.
 */
using UnityEngine;

interface ILocalForceOffset
{
    Vector3 localForceOffset { get; set; }
}
