/// <summary>
/// Two parameterless lifecycle calls, Begin and End, that return nothing.
/// </summary>
internal interface IFrameworkComponent
{
	void Begin();
	void End();
}
