using Svelto.ECS;

/// <summary>
/// An EMP counting down to its stun.
/// </summary>
internal sealed class EmpNode : NodeWithID
{
	public IEmpLocator unity;
	public IEmpCountdown gui;
	public IEmpEvents empEvents;
}
