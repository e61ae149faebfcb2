internal sealed class BlockInfo
{
}
