/// <summary>
/// Returns a GameObject spawned from a cube type, position, rotation and TargetType.
/// </summary>
internal interface IProjectileSpawner
{

	UnityEngine.GameObject SpawnProjectile(CubeTypeID cubeType, UnityEngine.Vector3 position, UnityEngine.Quaternion rotation, Simulation.Hardware.Weapons.TargetType targetType) ;

}
