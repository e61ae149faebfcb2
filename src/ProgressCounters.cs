/// <summary>
/// Seven unsigned counters that the constructor copies field by field from another instance and
/// that ResetAll sets to zero. Because the type is a struct, plain assignment also copies all
/// seven.
/// </summary>
internal struct ProgressCounters
{
    public uint Primary;
    public uint Secondary;
    public uint Tertiary;
    public uint Quaternary;
    public uint Quinary;
    public uint Senary;
    public uint Septenary;

    public ProgressCounters(ProgressCounters other)
    {
        this.Primary = other.Primary;
        this.Secondary = other.Secondary;
        this.Tertiary = other.Tertiary;
        this.Quaternary = other.Quaternary;
        this.Quinary = other.Quinary;
        this.Senary = other.Senary;
        this.Septenary = other.Septenary;
    }

    public void ResetAll()
    {
        this.Primary = 0u;
        this.Secondary = 0u;
        this.Tertiary = 0u;
        this.Quaternary = 0u;
        this.Quinary = 0u;
        this.Senary = 0u;
        this.Septenary = 0u;
    }
}
