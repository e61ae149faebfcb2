/// <summary>
/// The kinds of user input that can be masked.
/// </summary>
internal static class InputMask
{
	internal enum UserInputCategory
	{
		SimulationInputAxis,
		BuildModeInputAxis
	}
}
