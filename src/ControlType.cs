/// <summary>
/// How a robot is steered, in the order the settings menu lists the options.
/// </summary>
internal enum ControlType
{
	KeyboardControl,
	CameraControl
}
