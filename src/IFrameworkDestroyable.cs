/// <summary>
/// Receives a ViewStyle through its one method, SetStyle.
/// </summary>
internal interface IFrameworkDestroyable
{
	void SetStyle(ViewStyle style);
}
