/*
 * Switches the music manager between phases as rounds advance: to the main loop on round 1, and to
 * the end-game loop once, either one round before the total or on a forced end. OnMusicManager
 * must supply the manager before any round update. A volume change to above zero restarts the
 * music. The volume listener is added after injection and removed at framework teardown.
 */
using Svelto.Context;

internal sealed class MusicLoopController : IWaitForFrameworkDestruction, IDependenciesInjectedListener, IMusicListener
{
	[Svelto.IoC.Inject]
	internal AudioEventSource AudioEvents { private get; set; }

	public void OnDependenciesInjected()
	{
		AudioEvents.AddVolumeChangedListener(OnVolumeChanged);
	}

	public void OnFrameworkDestroyed()
	{
		AudioEvents.RemoveVolumeChangedListener(OnVolumeChanged);
	}

	public void OnMusicManager(MusicManager musicManager)
	{
		_musicManager = musicManager;
	}

	internal void SetRemainingRounds(int rounds)
	{
		_totalRounds = rounds;
	}

	internal void UpdateRoundState(int round)
	{
		// Once the end-game loop has started, later round updates are ignored, so the main loop
		// cannot be switched back on.
		if (_endGameLoopStarted)
			return;

		if (round == 1 && !_mainLoopStarted)
		{
			_mainLoopStarted = true;
			_musicManager.SwitchToMainLoop();
		}

		// With the default total of 30, round 29 gives 30 - 29 = 1 and starts the end-game loop.
		if (_totalRounds - round == 1)
		{
			_endGameLoopStarted = true;
			_musicManager.SwitchToEndGameLoop();
		}
	}

	internal void ForceEndGame()
	{
		if (_endGameLoopStarted)
			return;

		_endGameLoopStarted = true;
		_musicManager.SwitchToEndGameLoop();
	}

	private void OnVolumeChanged(float volume, float previousVolume)
	{
		if (volume > 0f && _musicManager != null)
		{
			_musicManager.StartMusic();
		}
	}

	private bool _endGameLoopStarted;
	private bool _mainLoopStarted;
	private MusicManager _musicManager;
	/// <summary>
	/// Default total used until SetRemainingRounds replaces it.
	/// </summary>
	private int _totalRounds = 30;
}
