using System;

/// <summary>
/// Tells its listeners when the map mode changes.
/// </summary>
internal interface IModeNotifier
{
	void AddModeListener(Action<MMode> listener);

	void RemoveModeListener(Action<MMode> listener);
}
