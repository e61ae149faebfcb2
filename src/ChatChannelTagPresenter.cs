/// <summary>
/// Keeps the ChatChannelTagView passed to Bind, which replaces any view kept before.
/// </summary>
internal sealed class ChatChannelTagPresenter
{
    private ChatChannelTagView _view;

    internal void Bind(ChatChannelTagView view)
    {
        this._view = view;
    }
}
