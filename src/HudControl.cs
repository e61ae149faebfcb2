/// <summary>
/// The lobby's queue widget: idle, or queued with the player's place and the players waiting.
/// </summary>
internal sealed class HudControl
{
	internal bool queued;
	internal int queuePosition;
	internal int queuedPlayers;

	public void ShowIdle()
	{
		queued = false;
	}

	public void ShowQueue()
	{
		queued = true;
	}

	public void SetQueuePosition(int position)
	{
		queuePosition = position;
	}

	public void AddQueuedPlayer()
	{
		queuedPlayers++;
	}

	public void RemoveQueuedPlayer()
	{
		queuedPlayers--;
	}
}
