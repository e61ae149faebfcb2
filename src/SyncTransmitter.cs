/// <summary>
/// Sends the game's synchronised state to the server.
/// </summary>
internal sealed class SyncTransmitter
{
}
