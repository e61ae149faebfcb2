/// <summary>
/// Binds the clan search tab's view to the clans that its search found.
/// </summary>
internal sealed class dvy
{
	public void alvp(SearchClansView view, bkt service)
	{
		view.clans = service;
	}
}
