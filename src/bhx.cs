/// <summary>
/// An empty sealed class that holds no state and no methods.
/// </summary>
internal sealed class bhx
{
}
