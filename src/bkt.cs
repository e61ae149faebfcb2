using System;
using Svelto.ServiceLayer;

/// <summary>
/// The clan search: the default list or a search by name, and the clans that the last search
/// found, for the clan list to show.
/// </summary>
internal sealed class bkt : dqc
{
	private readonly IServiceRelations _serviceFactory;
	private string _searchText;
	private yb.yc[] _clans = new yb.yc[0];

	public bkt(IServiceRelations serviceFactory)
	{
		_serviceFactory = serviceFactory;
	}

	public void wbn()
	{
		_searchText = null;
	}

	/// <summary>
	/// With isDefault set, the default list is searched whatever the text.
	/// </summary>
	public void wbo(string text, bool isDefault)
	{
		_searchText = isDefault ? null : text;
	}

	public void __n5f92770b7ad21e53439ea5ea(Action onLoaded, Action<ServiceBehaviour> onError)
	{
		_serviceFactory.Create<SearchClansRequest, string>(_searchText).SetAnswer(new ServiceAnswer<yb.yc[]>(delegate(yb.yc[] clans)
		{
			_clans = clans;
			onLoaded();
		}, onError)).Execute();
	}

	public int __n058fcca191ce08ce0564bd6e()
	{
		return _clans.Length;
	}

	public T __n01fbf7ed56e1e8a53d89762b<T>(int index)
	{
		return (T)(object)_clans[index];
	}
}
