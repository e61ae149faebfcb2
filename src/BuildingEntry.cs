/// <summary>
/// A customization that the player can buy, by its store id.
/// </summary>
internal sealed class BuildingEntry
{
	public string sku;
}
