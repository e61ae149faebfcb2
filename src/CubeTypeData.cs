internal sealed class CubeTypeData
{
	public bool isBatchable;
}
