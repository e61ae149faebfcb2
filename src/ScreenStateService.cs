using System;

/// <summary>
/// The state of the screens: the one shown and the listeners to its changes, the keyboard
/// shortcuts in force, and the dialogs that hold the focus over the screen.
/// </summary>
internal interface ScreenStateService
{
	GuiScreens CurrentScreen();

	void AddScreenChangedListener(Action onScreenChanged);

	void RemoveScreenChangedListener(Action onScreenChanged);

	ShortCutMode CurrentShortCutMode();

	void SetShortCutMode(ShortCutMode mode);

	void AddFocus(IImplementGuiFocus dialog);

	void RemoveFocus(IImplementGuiFocus dialog);
}
