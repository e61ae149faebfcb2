using Rewired;

/// <summary>
/// What the player steers with.
/// </summary>
internal sealed class InputDeviceService
{
	/// <summary>
	/// True while no joystick is assigned to the player, so keyboard and mouse are in use.
	/// </summary>
	public bool UsesKeyboardAndMouse()
	{
		return ReInput.players.GetPlayer(0).controllers.Joysticks.Count == 0;
	}
}
