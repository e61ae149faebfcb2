/// <summary>
/// A button of the key-binding screen that assigns an element of one kind of controller.
/// </summary>
internal sealed class InputAssignmentButton
{
	internal enum ControllerKind
	{
		Keyboard,
		Mouse,
		Joystick
	}
}
