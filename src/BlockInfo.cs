/// <summary>
/// One block of a machine: its cell, health and armor, its cube and its cube type's data.
/// </summary>
internal sealed class BlockInfo
{
	public Byte3 GridPosition;
	public int CurrentHealth;
	public int MaxHealth;
	public int Armor;
	private readonly CubeInstance _cube;
	private readonly CubeTypeData _blockData;

	public BlockInfo(CubeInstance cube, CubeTypeData blockData)
	{
		_cube = cube;
		_blockData = blockData;
	}

	public CubeInstance GetCube()
	{
		return _cube;
	}

	public CubeTypeData GetBlockData()
	{
		return _blockData;
	}
}
