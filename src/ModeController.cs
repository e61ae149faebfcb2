using System;

/// <summary>
/// Holds the input mode and tells its listeners when it changes.
/// </summary>
internal sealed class ModeController : ConnectionController
{
	private Mode _mode;
	private Action<Mode> _listeners;

	public void AddModeListener(Action<Mode> p0)
	{
		_listeners += p0;
	}

	public void RemoveModeListener(Action<Mode> p0)
	{
		_listeners -= p0;
	}

	public Mode GetMode()
	{
		return _mode;
	}

	public void SwitchToFreeMode()
	{
		_mode = Mode.Free;
		if (_listeners != null)
		{
			_listeners(_mode);
		}
	}

	public void Start()
	{
	}

	public void Stop()
	{
	}

	public void Pause()
	{
	}

	public void Resume()
	{
	}

	public void Reset()
	{
	}

	public void Enable()
	{
	}

	public void Disable()
	{
	}
}
