/// <summary>
/// Takes a bool through SetEnabled to switch an enabled state.
/// </summary>
internal interface IEnableable
{
	void SetEnabled(bool enabled);
}
