/// <summary>
/// The garage slot bought: its number, name and unique id.
/// </summary>
internal sealed class PurchaseAnswer
{
	public uint garageSlot;
	public string name;
	public string uniqueSlotId;
}
