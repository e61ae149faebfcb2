namespace Simulation
{
	/// <summary>
	/// Whether a machine is stunned.
	/// </summary>
	internal interface IMachineStunComponent
	{
		bool stunned { get; }
	}
}
