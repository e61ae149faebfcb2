/*
 * Holds a read-write Rigidbody reference.
 */
using UnityEngine;
internal interface WeaponData
{
	Rigidbody GetRigidbody();
	void SetRigidbody(Rigidbody value);
}
