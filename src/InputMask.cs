internal sealed class InputMask
{
	internal enum UserInputCategory
	{
		BuildModeInputAxis
	}
}
