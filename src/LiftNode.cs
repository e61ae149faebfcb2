using Svelto.ECS;

/// <summary>
/// A lift part: the vehicle it belongs to, which way it pushes and the face it points from.
/// </summary>
internal sealed class LiftNode : NodeWithID
{
	public IOwnerVehicle ownerVehicle;
	public DirectionSource rotorData;
	public IRotorSource faceData;
}
