using System;

/// <summary>
/// The state of the screens: the one shown and the listeners to its changes, the keyboard
/// shortcuts in force, and the dialogs that hold the focus over the screen.
/// </summary>
internal interface ScreenStateService
{
	GuiScreens CurrentScreen();

	void __n3a9d2aae08a0750a05935af2(Action onScreenChanged);

	void __nf6abad34a83c20c37886728f(Action onScreenChanged);

	ShortCutMode CurrentShortCutMode();

	void SetShortCutMode(ShortCutMode mode);

	void AddFocus(IImplementGuiFocus dialog);

	void RemoveFocus(IImplementGuiFocus dialog);
}
