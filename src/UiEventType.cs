/// <summary>
/// Two UI event kinds: ButtonClick and Command.
/// </summary>
internal enum UiEventType
{
	ButtonClick,
	Command
}
