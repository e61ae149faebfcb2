/// <summary>
/// An empty sealed type with no fields or methods.
/// </summary>
internal sealed class SlotOwner
{
}
