internal sealed class UniqueSlotIdentifier
{
}
