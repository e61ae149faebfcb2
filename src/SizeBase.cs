/// <summary>
/// An immutable width and height, stored as given without any checks.
/// </summary>
internal class SizeBase
{
	public readonly float width;
	public readonly float height;

	public SizeBase(float width, float height)
	{
		this.width = width;
		this.height = height;
	}
}
