/// <summary>
/// Exposes the current Mode with add and remove listeners, a switch to free mode, and start, stop,
/// pause, resume, reset, enable and disable controls.
/// </summary>
internal interface ConnectionController
{

	void AddModeListener(System.Action<Mode> listener);

	void RemoveModeListener(System.Action<Mode> listener);

	Mode GetMode() ;

	void SwitchToFreeMode();

	void Start();

	void Stop();

	void Pause();

	void Resume();

	void Reset();

	void Enable();

	void Disable();
}
