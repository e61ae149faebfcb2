/// <summary>
/// Appended to a server error code to make the string-table keys of its dialog.
/// </summary>
internal static class MessageKeySuffix
{
	public const string Header = "_HEADER";
	public const string Body = "_BODY";
}
