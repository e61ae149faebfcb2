/// <summary>
/// Holds a slot's string id, fixed at construction; the parameterless constructor leaves it null.
/// </summary>
internal sealed class UniqueSlotIdentifier
{
	public readonly string id;

	public UniqueSlotIdentifier()
	{
	}

	public UniqueSlotIdentifier(string id)
	{
		this.id = id;
	}
}
