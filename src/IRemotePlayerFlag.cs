/// <summary>
/// Write-only flag: callers can set isRemotePlayer but can't read it back through this interface.
/// </summary>
interface IRemotePlayerFlag
{
    bool isRemotePlayer { set; }
}
