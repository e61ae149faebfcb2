/// <summary>
/// Three modes valued 0 to 2; ModeController starts in Play and can switch to Free.
/// </summary>
internal enum Mode
{
	Play,
	LockNoKeyInput,
	Free
}
