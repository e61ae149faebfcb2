/*
 * Node that bundles eight component references for one entity ID, including avatar, input, power,
 * stun and lift state.
 */
using Svelto.ECS;

internal sealed class MachineNode : NodeWithID
{
    public PlayerAvatar Avatar;
    public InputState Input;
    public PowerComponent Status;
    public MovementData Owner;
    public Simulation.IMachineStunComponent Stun;
    public IBotControlData botControlData;
    public IMachineControlSource userInput;
    public LiftState vehicleMovement;
}
