using Svelto.IoC;

/// <summary>
/// Shows the lines that the chat's message handler keeps, one a line.
/// </summary>
internal sealed class ChatHistoryPresenter
{
    private ChatHistoryView _view;

    [Inject]
    internal ChannelHub channelHub { private get; set; }

    internal void Bind(ChatHistoryView view)
    {
        this._view = view;
    }

    internal void ShowLines()
    {
        this._view.label.text = string.Join("\n", channelHub.messageHandler.lines);
    }
}
