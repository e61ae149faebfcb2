/// <summary>
/// A message holding a tier, a duration and a list of tile entries, with a binary form. Serialize
/// writes the tier as one byte, the duration as a float and a 16-bit entry count. Each entry then
/// gets its three position coordinates, an occupied flag and, only when unoccupied, a Level.
/// Deserialize reads in that exact order into a fresh list and gives each entry the tier as its Id.
/// </summary>
internal sealed class StateSnapshot : SerializableMessageBase
{
    public int Tier;

    public float Duration;

    public System.Collections.Generic.List<TileInfo> Entries;

    public StateSnapshot()
    {
    }

    public StateSnapshot(byte[] data) : base(data)
    {
    }

    public void Set(int tier, float duration, System.Collections.Generic.List<TileInfo> entries)
    {
        this.Tier = tier;
        this.Duration = duration;
        this.Entries = entries;
    }

    public override byte[] Serialize()
    {
        using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream())
        {
            using (System.IO.BinaryWriter binaryWriter = new System.IO.BinaryWriter(memoryStream))
            {
                // Only the low 8 bits survive the byte cast, so Tier must be 0 to 255; 300 would
                // be written as 44.
                binaryWriter.Write((byte)this.Tier);
                binaryWriter.Write(this.Duration);
                // The count must stay at or below 65535, because the ushort cast wraps: 65537
                // entries would write a count of 1 and only the first entry.
                ushort count = (ushort)this.Entries.Count;
                binaryWriter.Write(count);
                for (int i = 0; i < count; i++)
                {
                    TileInfo entry = this.Entries[i];
                    binaryWriter.Write(entry.Position.x);
                    binaryWriter.Write(entry.Position.y);
                    binaryWriter.Write(entry.Position.z);
                    binaryWriter.Write(entry.IsOccupied);
                    if (!entry.IsOccupied)
                    {
                        binaryWriter.Write(entry.Level);
                    }
                }

                return memoryStream.ToArray();
            }
        }
    }

    public override void Deserialize(byte[] data)
    {
        this.Entries = new System.Collections.Generic.List<TileInfo>();
        using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(data))
        {
            using (System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(memoryStream))
            {
                this.Tier = binaryReader.ReadByte();
                this.Duration = binaryReader.ReadSingle();
                int count = binaryReader.ReadUInt16();
                for (int i = 0; i < count; i++)
                {
                    TileInfo item = new TileInfo();
                    // Id is not stored per entry; every entry gets the snapshot's Tier.
                    item.Id = this.Tier;
                    item.Position.x = binaryReader.ReadByte();
                    item.Position.y = binaryReader.ReadByte();
                    item.Position.z = binaryReader.ReadByte();
                    item.IsOccupied = binaryReader.ReadBoolean();
                    if (!item.IsOccupied)
                    {
                        item.Level = binaryReader.ReadInt32();
                    }

                    this.Entries.Add(item);
                }
            }
        }
    }
}
