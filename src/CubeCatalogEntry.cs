/// <summary>
/// Declares no members, so an instance holds no data of its own.
/// </summary>
internal sealed class CubeCatalogEntry
{
}
