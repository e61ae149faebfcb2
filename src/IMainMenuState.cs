/*
 * Component reporting current screen, top bar style, shortcut mode, view style, navigation model
 * and several menu flags; Hide returns a bool.
 */
using Svelto.ES.Legacy;

internal interface IMainMenuState : IComponent
{
	GuiScreens GetCurrentScreen();
	TopBarStyle GetTopBarStyle();
	ShortCutMode GetShortCutMode();
	bool IsFullScreen();
	bool IsPopup();
	bool IsMenuOpen();
	ViewStyle GetViewStyle();
	NavigationModel GetNavigationModel();
	bool Hide();
	void SetLoading(bool loading);
	bool IsInputBlocked();
}
