using Svelto.ECS;

/// <summary>
/// A crane: the machine it belongs to, which way it pushes and its audio level.
/// </summary>
internal sealed class avn : NodeWithID
{
	public IMachineIdSource rcb;
	public DirectionSource rcc;
	public IAudioLevel rcd;
}
