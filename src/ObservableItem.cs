/// <summary>
/// Named item with a display name, visibility profile and ready flag that requests data through a
/// weak callback.
/// </summary>
interface ObservableItem
{
    string GetName();

    string GetDisplayName();

    Visibility GetProfile();
    
    bool IsReady();

    void SetReady(bool ready);

    void RequestData(SignalArgs args, WeakAction<SignalArgs> onDataReceived);
}
