/// <summary>
/// A message between the social screens' sections: what it asks, a text (a clan's name, say) and
/// any data.
/// </summary>
internal sealed class SocialMessage
{
	public readonly SocialMessageType messageDispatched;
	public readonly string text;
	public readonly object extraData;

	public SocialMessage(SocialMessageType messageDispatched, string text, object extraData)
	{
		this.messageDispatched = messageDispatched;
		this.text = text;
		this.extraData = extraData;
	}
}
