/*
 * Message holding one integer that is written to and read from the wire as a single byte.
 */
using System.IO;

internal sealed class SingleByteValue : SerializableMessageBase
{
    public int Value;

    public SingleByteValue()
    {
    }

    public SingleByteValue(byte[] data) : base(data)
    {
    }

    public void SetValue(int value)
    {
        this.Value = value;
    }

    public override byte[] Serialize()
    {
        using (MemoryStream stream = new MemoryStream())
        {
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                // Only the low 8 bits are kept: 300 is written as 44, and -1 as 255.
                writer.Write((byte)this.Value);
                return stream.ToArray();
            }
        }
    }

    public override void Deserialize(byte[] data)
    {
        using (MemoryStream stream = new MemoryStream(data))
        {
            using (BinaryReader reader = new BinaryReader(stream))
            {
                // A read gives back only 0 to 255, and an empty array makes ReadByte throw
                // EndOfStreamException.
                this.Value = reader.ReadByte();
            }
        }
    }
}
