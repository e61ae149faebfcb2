/// <summary>
/// Two flags plus a CubeData made with each instance, whose category starts as Chassis.
/// </summary>
internal sealed class CubeTypeData
{
	public bool isBatchable;
	public bool active;
	public CubeData cubeData = new CubeData();

	internal sealed class CubeData
	{
		public CubeCategory category;
	}
}
