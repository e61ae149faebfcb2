namespace Mothership
{
	internal sealed class GhostCube
	{
	}
}
