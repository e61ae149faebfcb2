/// <summary>
/// Returns a weapons MountMode through one parameterless getter.
/// </summary>
internal interface IMountModeSource
{
	Simulation.Hardware.Weapons.MountMode GetMountMode();
}
