/*
 * Two settable vectors: a pending force and a pending velocity-change force.
 */
using UnityEngine;

interface IForceQueue
{  
    Vector3 pendingForce { get; set; }
    Vector3 pendingVelocityChangeForce { get; set; }
}
