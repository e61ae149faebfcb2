using System.Collections.Generic;

/// <summary>
/// Each team's base stats as they are counted, handed to the callbacks registered for the team.
/// </summary>
internal sealed class StatsRegistry
{
	public delegate void StatsCallback(int counterResult);

	private readonly Dictionary<int, StatsCallback> _callbacks = new Dictionary<int, StatsCallback>();

	public void Register(int teamId, StatsCallback callback)
	{
		StatsCallback callbacks;
		_callbacks.TryGetValue(teamId, out callbacks);
		_callbacks[teamId] = callbacks + callback;
	}

	public void UpdateStats(int teamId, int counterResult)
	{
		StatsCallback callbacks;
		if (_callbacks.TryGetValue(teamId, out callbacks))
		{
			callbacks(counterResult);
		}
	}
}
