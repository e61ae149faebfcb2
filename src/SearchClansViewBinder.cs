/// <summary>
/// Binds the clan search tab's view to the clans that its search found.
/// </summary>
internal sealed class SearchClansViewBinder
{
	public void Bind(SearchClansView view, SearchClansService service)
	{
		view.clans = service;
	}
}
