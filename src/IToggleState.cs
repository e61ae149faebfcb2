/// <summary>
/// Get and set access to a single bool state.
/// </summary>
internal interface IToggleState
{
	bool GetState();
	void SetState(bool state);
}
