/// <summary>
/// Holds one asset bundle's name, raw bytes, checksum bytes and version string, set together by the
/// constructor.
/// </summary>
internal struct AssetBundleData
{
    public string Name;
    public byte[] Data;
    public byte[] Checksum;
    public string Version;

    public AssetBundleData(string name, byte[] data, byte[] checksum, string version)
    {
        this.Name = name;
        this.Data = data;
        this.Version = version;
        this.Checksum = checksum;
    }
}
