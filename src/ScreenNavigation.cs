/*
 * Extends ScreenStateService with screen-opened subscriptions and with queries on the current
 * screen, open, transition and visibility state. It also has calls to show a screen, refresh, and
 * enable or disable the menu.
 */
using System;

interface ScreenNavigation : ScreenStateService
{
	void AddOnScreenOpened( Action<GuiScreens> subscriber );
	void RemoveOnScreenOpened( Action<GuiScreens> subscriber );
	string GetCurrentScreenName();
	bool IsScreenOpen();
	bool IsTransitioning();
	bool IsScreenVisible( GuiScreens screen );
	void Refresh();
	void ShowScreen( GuiScreens screen );
	void SetMenuEnabled( bool enabled );
}
