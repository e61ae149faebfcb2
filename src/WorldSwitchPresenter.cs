using System;
using System.Collections;
using Svelto.Tasks;

/// <summary>
/// Switches the world from one mode to another: tells the listeners the new mode, then runs the
/// tasks they added to the switch until all of them have finished.
/// </summary>
internal sealed class WorldSwitchPresenter : IWorldSwitchPresenter
{
	private readonly WorldSwitchMode _defaultMode;
	private Action<WorldSwitchMode> _onModeChanged = delegate { };
	private ParallelTaskCollection _tasks = new ParallelTaskCollection();
	private WorldSwitchMode _currentMode;
	private WorldSwitchMode _previousMode;
	private bool _switching;

	public void AddModeChangedListener(Action<WorldSwitchMode> listener)
	{
		_onModeChanged += listener;
	}

	public void RemoveModeChangedListener(Action<WorldSwitchMode> listener)
	{
		_onModeChanged -= listener;
	}

	public ParallelTaskCollection GetTaskCollection()
	{
		return _tasks;
	}

	public WorldSwitchMode GetCurrentMode()
	{
		return _currentMode;
	}

	public WorldSwitchMode GetPreviousMode()
	{
		return _previousMode;
	}

	public WorldSwitchMode GetDefaultMode()
	{
		return _defaultMode;
	}

	public bool IsSwitching()
	{
		return _switching;
	}

	/// <summary>
	/// A switch can start while none is running.
	/// </summary>
	public bool IsEnabled()
	{
		return !_switching;
	}

	public void SwitchWorld(WorldSwitchMode mode)
	{
		_previousMode = _currentMode;
		_currentMode = mode;
		_switching = true;
		_onModeChanged(mode);
		TaskRunner.Instance.Run(RunSwitch());
	}

	private IEnumerator RunSwitch()
	{
		yield return _tasks;
		_tasks = new ParallelTaskCollection();
		_switching = false;
	}
}
