/// <summary>
/// Item descriptor whose activable flag is fixed to false.
/// </summary>
internal sealed class NonActivableItemDescriptor : ItemDescriptor {
    public NonActivableItemDescriptor(ItemCategory category, ItemSize size) : base(category, size) {
    }
    /// <summary>
    /// Constant false, whatever category or size.
    /// </summary>
    public override bool isActivable {
        get {
            return false;
        }
    }
}
