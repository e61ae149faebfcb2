using System;

/// <summary>
/// Tells its listeners the heal time of a respawn.
/// </summary>
internal sealed class bbj
{
	private Action<float, float> _onHealTime = delegate { };

	public void tkt(Action<float, float> listener)
	{
		_onHealTime += listener;
	}

	public void tku(Action<float, float> listener)
	{
		_onHealTime -= listener;
	}
}
