using ExitGames.Client.Photon;

/// <summary>
/// Handles one social event: the social connection hands it each event that the server pushes
/// with its code.
/// </summary>
internal interface IEventHandler
{
	SocialEventCode GetEventCode();
	void OnEventReceived(EventData eventData);
}
