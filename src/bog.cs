using Svelto.ECS;

/// <summary>
/// A projectile with a trail: its transform, its stop event, its trail and its trail's start.
/// </summary>
internal sealed class bog : NodeWithID
{
	public ViewMotorPart wzr;
	public bip wzs;
	public dtc wzt;
	public nd wzu;
}
