internal interface PopupViewBase
{
	void Show(string url);
	void __nffa608ed57e1584c22fe0c71();
	bool IsVisible();
}
