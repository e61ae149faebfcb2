using System;

/// <summary>
/// Sends social messages to the social screens, which pass them to their sections.
/// </summary>
internal sealed class SocialMessageSender
{
	public event Action<SocialMessage> messageSent;

	public void Send(SocialMessage message)
	{
		if (messageSent != null)
		{
			messageSent(message);
		}
	}
}
