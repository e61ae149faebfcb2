/// <summary>
/// Whether the map is hidden or expanded.
/// </summary>
internal enum MMode
{
	HideMap,
	ExpandedMap
}
