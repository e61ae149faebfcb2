/// <summary>
/// Passes category and size to the base and always returns true for isActivable.
/// </summary>
internal sealed class ActivatableItemDescriptor : ItemDescriptor
{
	public ActivatableItemDescriptor(ItemCategory cat, ItemSize size) : base(cat, size) {}

    public override bool isActivable
    {
        get { return true; }
    }
}
