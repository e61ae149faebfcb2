/// <summary>
/// Has a single setter that turns functionals on or off by a bool.
/// </summary>
internal interface IFunctionalsToggle
{
	void SetFunctionalsEnabled(bool enabled);

}
