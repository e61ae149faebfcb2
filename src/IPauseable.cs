/// <summary>
/// Parameterless Pause and Resume calls for pausable objects.
/// </summary>
internal interface IPauseable
{
	void Pause();
	void Resume();
}
