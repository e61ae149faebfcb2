using System;
using System.Collections.Generic;

/// <summary>
/// The chat's channel list as a filter source, and the chat lines of the messages sent on them.
/// </summary>
internal sealed class ChatMessageHandler : IItemList
{
    public readonly List<string> lines = new List<string>();

    private readonly List<ChannelMember> _channels;

    public ChatMessageHandler(List<ChannelMember> channels)
    {
        _channels = channels;
    }

    public int GetCount()
    {
        return _channels.Count;
    }

    public T GetItem<T>(int index)
    {
        return (T)(object)_channels[index];
    }

    /// <summary>
    /// A line is the channel's prefix followed by the message.
    /// </summary>
    public void OnMessage(string channelName, object payload)
    {
        lines.Add(new ChatPrefix("[" + channelName + "] ").ToString() + new ColouredChatMessage(Convert.ToString(payload)).ToString());
    }
}
