// Stand-in for Steamworks.NET's user API. No Steam client runs, so the user has no id (0).
namespace Steamworks
{
    public struct CSteamID
    {
        public ulong m_SteamID;
    }

    public static class SteamUser
    {
        public static CSteamID GetSteamID()
        {
            return new CSteamID();
        }
    }
}
