/// <summary>
/// Plain data holder pairing a unique slot identifier with a generation number.
/// </summary>
internal sealed class SlotAssignment
{
	public UniqueSlotIdentifier Identifier;
	public uint Generation;
}
