/// <summary>
/// Component that shows, hides and refreshes, and displays a string together with an int.
/// </summary>
internal interface IMessageDisplay : Svelto.ES.Legacy.IComponent
{
	void Show();

	void Hide();

	void Refresh();

	void ShowMessage(string message, int p1);
}
