/// <summary>
/// An abstract class whose subclasses must each report a capacity as an int.
/// </summary>
internal abstract class czv
{
	protected abstract int GetCapacity();
}
