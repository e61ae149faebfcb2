/// <summary>
/// Entity node grouping one robot's component references under the ID from its base node.
/// </summary>
internal sealed class RobotNode : Svelto.ECS.NodeWithID
{
	public ViewRendererPart physics;
	public ViewMotorPart health;
	public DirectionSource weapon;
	public IInventoryComponent inventory;
	public IVisualsComponent visuals;
}
