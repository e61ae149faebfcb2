/// <summary>
/// Marker interface declaring no members; types are tagged by implementing it.
/// </summary>
internal interface IAnchorableUIElement
{
}
