internal sealed class ChatInputPresenter
{
    private ChatInputView _view;

    internal void Bind(ChatInputView view)
    {
        this._view = view;
    }
}
