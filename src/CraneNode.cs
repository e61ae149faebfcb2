using Svelto.ECS;

/// <summary>
/// A crane: the machine it belongs to, which way it pushes and its audio level.
/// </summary>
internal sealed class CraneNode : NodeWithID
{
	public IMachineIdSource ownerMachine;
	public DirectionSource direction;
	public IAudioLevel audioLevel;
}
