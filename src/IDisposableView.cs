/// <summary>
/// View contract with parameterless Show and Hide calls.
/// </summary>
internal interface IDisposableView
{
	void Show();
	void Hide();
}
