using Svelto.IoC;

/// <summary>
/// Sends the line typed in the chat's field to the channel joined last, and clears the field.
/// </summary>
internal sealed class ChatInputPresenter
{
    private ChatInputView _view;

    [Inject]
    internal ChannelHub channelHub { private get; set; }

    internal void Bind(ChatInputView view)
    {
        this._view = view;
    }

    internal void SubmitLine()
    {
        if (channelHub.channels.Count > 0)
        {
            channelHub.channels[channelHub.channels.Count - 1].RequestData(new SignalArgs(_view.input.value), null);
        }
        _view.input.value = string.Empty;
    }
}
