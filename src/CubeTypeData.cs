internal sealed class CubeTypeData
{
}
