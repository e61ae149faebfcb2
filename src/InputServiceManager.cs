/// <summary>
/// Answers whether each kind of user input is let through.
/// </summary>
internal sealed class InputServiceManager
{
	/// <summary>
	/// Nothing in the game masks a category, so every input is let through.
	/// </summary>
	public bool __nb8349d4fff65381a34e41d43(InputMask.UserInputCategory category, int input)
	{
		return true;
	}
}
