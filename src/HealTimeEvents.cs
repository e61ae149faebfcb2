using System;

/// <summary>
/// Tells its listeners the heal time of a respawn.
/// </summary>
internal sealed class HealTimeEvents
{
	private Action<float, float> _onHealTime = delegate { };

	public void AddHealTimeListener(Action<float, float> listener)
	{
		_onHealTime += listener;
	}

	public void RemoveHealTimeListener(Action<float, float> listener)
	{
		_onHealTime -= listener;
	}
}
