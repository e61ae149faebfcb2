/// <summary>
/// A class with no fields or methods of its own.
/// </summary>
internal sealed class ParameterData
{
}
