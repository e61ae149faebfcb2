// Stand-in for the anti-cheat plug-in's client: no anti-cheat service runs, so the token it hands
// out is empty.
public static class EasyAntiCheatClient
{
    public static byte[] GetUserToken()
    {
        return new byte[0];
    }
}
