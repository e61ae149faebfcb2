/// <summary>
/// An abstract item that fixes its category and size when it is built, and leaves it to subclasses
/// to say whether it is activable.
/// </summary>
internal abstract class ItemDescriptor
{
	public readonly ItemCategory category;
	public readonly ItemSize size;

	protected ItemDescriptor(ItemCategory category, ItemSize size)
	{
		this.category = category;
		this.size = size;
	}

	public abstract bool isActivable { get; }
}
