using Svelto.IoC;

/// <summary>
/// The clan search tab's view, with the clans that it lists. Its tab makes its service and binds
/// to it when the tab is first shown.
/// </summary>
internal sealed class SearchClansView : ClanSectionViewBase
{
	public IItemList clans;

	[Inject]
	internal ClanSearchTab tab { private get; set; }

	private void Start()
	{
		tab.CreateService();
		tab.BindView(this);
	}
}
