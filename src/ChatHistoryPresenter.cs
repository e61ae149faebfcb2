internal sealed class ChatHistoryPresenter
{
    private ChatHistoryView _view;

    internal void Bind(ChatHistoryView view)
    {
        this._view = view;
    }
}
