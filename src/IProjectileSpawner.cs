internal interface IProjectileSpawner
{

	/// <summary>
	/// Returns the spawned GameObject and takes a cube type, a Vector3, a Quaternion and a
	/// TargetType.
	/// </summary>
	UnityEngine.GameObject SpawnProjectile(CubeTypeID p0, UnityEngine.Vector3 p1, UnityEngine.Quaternion p2, Simulation.Hardware.Weapons.TargetType p3) ;

}
