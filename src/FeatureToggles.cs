using System.Collections.Generic;

/// <summary>
/// The features switched on for this client; none is, unless the game's configuration names it.
/// </summary>
internal sealed class FeatureToggles
{
	private static readonly FeatureToggles _instance = new FeatureToggles();

	private readonly HashSet<string> _enabled = new HashSet<string>();

	public static FeatureToggles GetInstance()
	{
		return _instance;
	}

	public bool IsEnabled(string feature)
	{
		return _enabled.Contains(feature);
	}
}
