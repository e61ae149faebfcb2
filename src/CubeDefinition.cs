/// <summary>
/// Has no fields or methods, so instances carry no state at all.
/// </summary>
internal sealed class CubeDefinition
{
}
