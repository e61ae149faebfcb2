/// <summary>
/// A popup that shows a page by address, hides, and reports visibility.
/// </summary>
internal interface PopupViewBase
{
	void Show(string url);
	void Hide();
	bool IsVisible();
}
