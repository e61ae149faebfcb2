/// <summary>
/// A dialog that holds the GUI's focus while it is shown; the screen closes it when the player
/// leaves the screen.
/// </summary>
internal interface IImplementGuiFocus
{
	void RequestClose();
}
