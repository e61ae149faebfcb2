/// <summary>
/// Abstract base class with no members, for subclasses to extend.
/// </summary>
internal abstract class InstallerBase
{
}
