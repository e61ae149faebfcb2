/// <summary>
/// Main menu screens, used as keys of GuiHandler's states and current screen.
/// </summary>
internal enum GuiScreens
{
	BuildMode,
	ManageLoadoutScreen,
	EnterCodeScreen,
	TestMode,
	SimulationTutorialScreen,
	BattleCountdown
}
