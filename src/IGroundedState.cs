/*
 * Settable grounded and previous-descending flags, plus a previous position vector.
 */
using UnityEngine;

interface IGroundedState
{
    bool grounded { get; set; }
    bool prevDescending { get; set; }
    Vector3 prevPosition { get; set; }
}
