/*
 * Exposes a settable desired torque vector.
 */
using UnityEngine;

interface ITorqueTarget
{  
    Vector3 desiredTorque { get; set; }
}
