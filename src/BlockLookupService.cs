using System.Collections.Generic;
using Simulation.Hardware.Weapons;

/// <summary>
/// The grid of each machine, by target type and id.
/// </summary>
internal sealed class BlockLookupService
{
	private readonly Dictionary<(TargetType, int), IMachineGridView> grids = new Dictionary<(TargetType, int), IMachineGridView>();

	public void AddMachineGrid(TargetType type, int id, IMachineGridView grid)
	{
		grids[(type, id)] = grid;
	}

	public IMachineGridView GetMachineGrid(TargetType type, int id)
	{
		return grids[(type, id)];
	}
}
