using System;
using Svelto.ServiceLayer;

/// <summary>
/// The clan search: the default list or a search by name, and the clans that the last search
/// found, for the clan list to show.
/// </summary>
internal sealed class SearchClansService : IItemList
{
	private readonly IServiceRelations _serviceFactory;
	private string _searchText;
	private ClanList.ClanEntry[] _clans = new ClanList.ClanEntry[0];

	public SearchClansService(IServiceRelations serviceFactory)
	{
		_serviceFactory = serviceFactory;
	}

	public void UseDefaultList()
	{
		_searchText = null;
	}

	/// <summary>
	/// With isDefault set, the default list is searched whatever the text.
	/// </summary>
	public void SetSearch(string text, bool isDefault)
	{
		_searchText = isDefault ? null : text;
	}

	public void FetchClans(Action onLoaded, Action<ServiceBehaviour> onError)
	{
		_serviceFactory.Create<SearchClansRequest, string>(_searchText).SetAnswer(new ServiceAnswer<ClanList.ClanEntry[]>(delegate(ClanList.ClanEntry[] clans)
		{
			_clans = clans;
			onLoaded();
		}, onError)).Execute();
	}

	public int GetCount()
	{
		return _clans.Length;
	}

	public T GetItem<T>(int index)
	{
		return (T)(object)_clans[index];
	}
}
