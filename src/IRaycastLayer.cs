/// <summary>
/// Exposes a read-only int raycast layer.
/// </summary>
internal interface IRaycastLayer
{
	int raycastLayer
	{
		get;
	}
}
