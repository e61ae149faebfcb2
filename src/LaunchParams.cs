/// <summary>
/// How an owner's rockets fly: the owner, the target player and machine, whether a target is
/// locked and the target's cube.
/// </summary>
internal struct LaunchParams
{
	public int ownerId;
	public int targetPlayerId;
	public int targetMachineId;
	public bool isLocked;
	public Byte3 targetCube;

	public LaunchParams(int ownerId, int targetPlayerId, int targetMachineId, bool isLocked, Byte3 targetCube)
	{
		this.ownerId = ownerId;
		this.targetPlayerId = targetPlayerId;
		this.targetMachineId = targetMachineId;
		this.isLocked = isLocked;
		this.targetCube = targetCube;
	}
}
