/*
 * Exposes one settable Vector3, localCOM, with a getter and a setter.
 */
using UnityEngine;

interface ILocalCenterOfMass
{
    Vector3 localCOM { get; set; }
}
