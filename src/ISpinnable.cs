/*
 * Exposes, read-only, the Transform used as a spinning pivot.
 */
using UnityEngine;

interface ISpinnable
{ 
    Transform spinningPivot { get; }
}
