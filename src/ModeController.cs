using System;

/// <summary>
/// The game mode (play, key input locked, free) and the listeners told of each change; play to
/// begin with.
/// </summary>
internal sealed class ModeController : ConnectionController
{
	private Mode _mode = Mode.Play;
	private Action<Mode> _modeChanged = delegate { };

	public void AddModeListener(Action<Mode> listener)
	{
		_modeChanged += listener;
	}

	public void RemoveModeListener(Action<Mode> listener)
	{
		_modeChanged -= listener;
	}

	public Mode GetMode()
	{
		return _mode;
	}

	public void SwitchToFreeMode()
	{
		_mode = Mode.Free;
		_modeChanged(_mode);
	}

	// The lifecycle calls change no mode.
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
