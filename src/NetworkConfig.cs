internal sealed class NetworkConfig
{
}
