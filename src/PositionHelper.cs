/// <summary>
/// Positions of the parts of a machine.
/// </summary>
internal static class PositionHelper
{
	public static UnityEngine.Vector3 GetPosition(ViewMotorPart part)
	{
		return part.transform.position;
	}
}
