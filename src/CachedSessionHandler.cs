/*
 * Loads a friend list once per process and reports, per instance, when it is ready. After
 * injection, an instance that finds the shared static list empty sends a build request; its answer
 * stores the list and sets that instance's flag. Instances injected after the list is stored are
 * ready at once.
 */
using Svelto.ServiceLayer;
using Svelto.IoC;

/// <summary>
/// Loads the shared list once and reports whether it is available.
/// </summary>
sealed class CachedSessionHandler : IDependenciesInjectedListener
{
    /// <summary>
    /// Static, so one list is shared by every instance. It stays null until the first build answer
    /// arrives.
    /// </summary>
    private static FriendListData _friendList;

    [Inject]
    public IServiceRequestFactory RequestFactory { private get; set; }

    /// <summary>
    /// Per instance. It stays false until this instance's build answer runs, or until injection
    /// finds a list already stored.
    /// </summary>
    private bool _initialized;
    
    public CachedSessionHandler()
    {
        
    }
    
    void IDependenciesInjectedListener.OnDependenciesInjected()
    {
        if(_friendList == null)
        {
            _BuildFriendList ();
        }
        else
            _initialized = true;
    }

    /// <summary>
    /// Whether the list is available.
    /// </summary>
    public bool IsInitialized()
    {
        return _initialized;
    }

    void _OnFriendListBuilt(FriendListData friendList)
    {
        _friendList = friendList;
        _initialized = true;
    }
    
    void _BuildFriendList()
    {
        var answer = RequestFactory.Create<BuildFriendListRequest>()
            .SetAnswer(new ServiceAnswer<FriendListData>(
                        _OnFriendListBuilt));
        answer.Execute();
    }
    
    void _GetOutgoingList()
    {
        var request = RequestFactory.Create<GetOutgoingListRequest, FriendListData>(
            _friendList);
        request.Execute();
    }
}
