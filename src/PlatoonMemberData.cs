internal sealed class PlatoonMemberData
{
	internal struct CubeReference
	{
	}
}
