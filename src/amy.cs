using System;

/// <summary>
/// Sends social messages to the social screens, which pass them to their sections.
/// </summary>
internal sealed class amy
{
	public event Action<SocialMessage> messageSent;

	public void owm(SocialMessage message)
	{
		if (messageSent != null)
		{
			messageSent(message);
		}
	}
}
