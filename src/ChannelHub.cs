using System.Collections.Generic;
using Svelto.Context;

/// <summary>
/// The chat screen's hub: it holds the joined channels and their message handler, passes what
/// is sent on a channel to that handler, and tells the chat view tree of screen events.
/// </summary>
internal abstract class ChannelHub : IWaitForFrameworkDestruction
{
    public readonly List<ChannelMember> channels = new List<ChannelMember>();
    public ChatMessageHandler messageHandler;

    private readonly bool _active;
    private ChatView _chatView;

    protected ChannelHub(bool active)
    {
        _active = active;
    }

    protected ChatView Root
    {
        get { return _chatView; }
    }

    protected object Payload { get; set; }

    public void SetChatView(ChatView chatView)
    {
        _chatView = chatView;
    }

    public void Start()
    {
        RegisterListeners();
        OnRefresh();
    }

    public bool IsActive()
    {
        return _active;
    }

    /// <summary>
    /// Joins the named channel, which then appears among the channels.
    /// </summary>
    public void SetValue(string channelName)
    {
        channels.Add(new ChannelMember(this, channelName));
    }

    public void Send(string channelName, object payload)
    {
        messageHandler.OnMessage(channelName, payload);
    }

    public virtual void RegisterListeners()
    {
    }

    public virtual void OnFrameworkDestroyed()
    {
    }

    protected virtual void OnRefresh()
    {
    }

    public abstract void ResetState();
}
