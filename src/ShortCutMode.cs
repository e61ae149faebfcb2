/// <summary>
/// Keyboard shortcut modes: build shortcuts, Esc only, no keyboard input, or all.
/// </summary>
internal enum ShortCutMode
{
	BuildShortCuts,
	OnlyEsc,
	NoKeyboardInputAllowed,
	AllShortCuts
}
