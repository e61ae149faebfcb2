using System.Runtime.CompilerServices;
/// <summary>
/// A list item bound to a channel. A signal forwards its payload to that channel through the hub.
/// </summary>
internal sealed class ChannelMember : ObservableItem
{
	private readonly ChannelHub hub;
	private readonly string channelName;
	private bool enabled;
	public ChannelMember(ChannelHub a, string b)
	{
		this.hub = a;
		this.channelName = b;
	}
	[SpecialName]
	public string Name()
	{
		return this.channelName;
	}
	[SpecialName]
	public string DisplayName()
	{
		return this.channelName;
	}
	[SpecialName]
	public bool IsEnabled()
	{
		return this.enabled;
	}
	[SpecialName]
	public void SetEnabled(bool a)
	{
		this.enabled = a;
	}
	[SpecialName]
	public Visibility Visibility()
	{
		// Always reports Private, whatever the channel.
		return global::Visibility.Private;
	}
	public void OnSignal(SignalArgs a, WeakAction<SignalArgs> b)
	{
		this.hub.Send(this.channelName, a.GetPayload());
	}
}
