using UnityEngine;

/// <summary>
/// Where a projectile's trail starts: the launch point, the flight direction and the point it falls
/// back to.
/// </summary>
internal interface nd
{
	Vector3 __n32043f314beaee96c14f5316();

	Vector3 __nbe81426604bb00bec268df40();

	Vector3 __n56bcff3f812c821f52b572af();
}
