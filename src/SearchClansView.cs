/// <summary>
/// The clan search tab's view, with the clans that it lists.
/// </summary>
internal sealed class SearchClansView : ClanSectionViewBase
{
	public dqc clans;
}
