/// <summary>
/// The names of the weapons' pictures in the loadout atlas.
/// </summary>
internal sealed class LoacalLoadoutService
{
	public string GetWeaponSprite(int itemDescriptorKey)
	{
		int category, size;
		CategoryUtil.ExtractCategoryAndSizeFromKey(itemDescriptorKey, out category, out size);
		return GetWeaponSprite(category, size);
	}

	public string GetWeaponSprite(int category, int size)
	{
		return string.Format("Weapon{0}Size{1}", (ItemCategory)category, (ItemSize)size);
	}
}
