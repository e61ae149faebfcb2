/// <summary>
/// Contract for types told, through one bool call, whether they are activated.
/// </summary>
internal interface IActivatable
{
	void SetActivated(bool activated);
}
