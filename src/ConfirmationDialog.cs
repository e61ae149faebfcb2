/// <summary>
/// A dialog that tells the player something and waits for OK.
/// </summary>
internal sealed class ConfirmationDialog
{
	public readonly string title;
	public readonly string body;

	public ConfirmationDialog(string title, string body)
	{
		this.title = title;
		this.body = body;
	}
}
