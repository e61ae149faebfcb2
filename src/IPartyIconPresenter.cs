/// <summary>
/// Presenter taking untyped object data and a PartyIconView, with a RefreshIcon call.
/// </summary>
internal interface IPartyIconPresenter
{
	void SetData(object data);
	void SetView(PartyIconView view);
	void RefreshIcon();
}
