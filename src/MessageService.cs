/// <summary>
/// Shows the player a message; there is no message box, so it goes to the log.
/// </summary>
internal sealed class MessageService
{
	public void ShowMessage(string message)
	{
		Utility.Console.Log(message);
	}
}
