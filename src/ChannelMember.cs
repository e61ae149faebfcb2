/*
 * Represents one named channel as an observable item. It keeps a ready flag that callers set and
 * read, always reports a private profile, and forwards data requests to the shared hub under its
 * own channel name.
 */
using System.Runtime.CompilerServices;
internal sealed class ChannelMember : ObservableItem
{
	private readonly ChannelHub hub;
	private readonly string channelName;
	private bool ready;
	public ChannelMember(ChannelHub hub, string channelName)
	{
		this.hub = hub;
		this.channelName = channelName;
	}
	[SpecialName]
	public string GetName()
	{
		return this.channelName;
	}
	[SpecialName]
	public string GetDisplayName()
	{
		return this.channelName;
	}
	[SpecialName]
	public bool IsReady()
	{
		return this.ready;
	}
	[SpecialName]
	public void SetReady(bool ready)
	{
		this.ready = ready;
	}
	/// <summary>
	/// Every channel member reports a private profile, whatever its name or ready state.
	/// </summary>
	[SpecialName]
	public Visibility GetProfile()
	{
		return global::Visibility.Private;
	}
	/// <summary>
	/// Sends only the payload taken from args to the hub, addressed by this member's channel name.
	/// </summary>
	public void RequestData(SignalArgs args, WeakAction<SignalArgs> onDataReceived)
	{
		this.hub.Send(this.channelName, args.GetPayload());
	}
}
