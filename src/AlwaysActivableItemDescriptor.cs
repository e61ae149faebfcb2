/*
 * Describes items that report themselves activable for any category and size given.
 */
using UnityEngine;

internal sealed class AlwaysActivableItemDescriptor : ItemDescriptor {
	public AlwaysActivableItemDescriptor(ItemCategory category, ItemSize size) : base(category, size) {}

	public override bool isActivable {
		get {
			return true;
		}
	}
}
