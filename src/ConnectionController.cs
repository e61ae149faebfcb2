/// <summary>
/// Lifecycle calls plus Mode listeners; GetMode returns the current Mode.
/// </summary>
internal interface ConnectionController
{

	void AddModeListener(System.Action<Mode> p0);

	void RemoveModeListener(System.Action<Mode> p0);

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
