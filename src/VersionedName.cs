/// <summary>
/// A name paired with its version number.
/// </summary>
sealed class VersionedName
{
    public uint version;
    public string name;

    public VersionedName(uint version, string name)
    {
        // The version and name are stored together with no validation.
        this.version = version;
        this.name = name;
    }
}
