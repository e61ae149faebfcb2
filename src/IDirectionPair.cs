/*
 * Supplies forward and up direction vectors through two separate getters.
 */
using UnityEngine;

interface IDirectionPair
{
	Vector3 GetForward();
	Vector3 GetUp();
}
