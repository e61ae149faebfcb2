/// <summary>
/// A garage slot's control settings.
/// </summary>
internal sealed class ControlSettings
{
	public ControlType controlType;
	public bool verticalStrafing;
}
