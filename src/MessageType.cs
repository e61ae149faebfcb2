/*
 * Fourteen GUI message kinds, valued 0 to 13 in declared order, from RefreshData to UpdateView.
 */
namespace Robocraft.GUI
{
	internal enum MessageType
	{
		RefreshData,
		SetData,
		ButtonClicked,
		ButtonWithinListClicked,
		TextEntryChanged,
		TextEntrySubmitted,
		OnFocus,
		OnUnfocus,
		SetFocus,
		SetUnfocus,
		SetScroll,
		Show,
		Hide,
		UpdateView
	}
}
