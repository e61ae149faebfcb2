// Stand-in for NGUI's Localization. No language file is loaded (the game's text lives in data
// that is not in the repository), so, as NGUI does for a key it has no entry for, Get answers
// the key itself.
public static class Localization
{
    public delegate void OnLocalizeNotification();

    /// <summary>Called when the language changes.</summary>
    public static OnLocalizeNotification onLocalize;

    public static string Get(string key)
    {
        return key;
    }

    private static string _language = "English";

    /// <summary>Setting it loads the language, then calls onLocalize.</summary>
    public static string language
    {
        get { return _language; }
        set
        {
            _language = value;
            if (onLocalize != null)
            {
                onLocalize();
            }
        }
    }
}
