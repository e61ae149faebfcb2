/// <summary>
/// Sets, returns, styles, shows and hides a Mothership TopBar, including its build mode.
/// </summary>
internal interface ITopBarPresenter
{
	void SetTopBar(Mothership.TopBar topBar);
	void SetBuildMode(Mothership.TopBarBuildMode buildMode);
	void SetStyle(TopBarStyle style);
	void ShowTopBar();
	Mothership.TopBar GetTopBar();
	void HideTopBar();
}
