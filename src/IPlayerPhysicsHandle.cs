/*
 * Supplies a player's Rigidbody and an integer player id.
 */
using UnityEngine;

interface IPlayerPhysicsHandle
{
    Rigidbody GetRigidbody();
    int GetPlayerId();
}
