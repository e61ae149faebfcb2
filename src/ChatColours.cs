/// <summary>
/// The chat's colours as NGUI colour markup.
/// </summary>
internal static class ChatColours
{
    internal enum ChatColour
    {
        Default,
        SpectatorBorder
    }

    public static string GetColourTag(ChatColour colour)
    {
        if (colour == ChatColour.SpectatorBorder)
        {
            return "[ffa500]";
        }
        return "[ffffff]";
    }
}
