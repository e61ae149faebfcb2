/*
 * Reports current, previous and default WorldSwitchMode and switching and enabled flags, exposes a
 * ParallelTaskCollection, and takes mode-change listeners.
 */
using System;
using Svelto.Tasks;

internal interface IWorldSwitchPresenter
{
	void AddModeChangedListener(Action<WorldSwitchMode> listener);
	void RemoveModeChangedListener(Action<WorldSwitchMode> listener);
	ParallelTaskCollection GetTaskCollection();
	WorldSwitchMode GetCurrentMode();
	WorldSwitchMode GetPreviousMode();
	WorldSwitchMode GetDefaultMode();
	bool IsSwitching();
	bool IsEnabled();
}
