/*
 * Message payload carrying one int, written and read as four little-endian bytes through
 * BinaryWriter and BinaryReader.
 */
using System.IO;

internal sealed class IntPayload : SerializableMessageBase
{
	public int Value;

	public IntPayload(byte[] binaryData) : base(binaryData) {}

	public IntPayload(int value)
	{
		Value = value;
	}

	public override byte[] Serialize()
	{
		using ( MemoryStream stream = new MemoryStream() )
		{
			using ( BinaryWriter writer = new BinaryWriter( stream ) )
			{
				writer.Write(this.Value);
				// The array is taken before the writer is disposed; it holds exactly the four
				// bytes written for Value.
				return stream.ToArray();
			}
		}
	}

	public override void Deserialize( byte[] data )
	{
		using ( MemoryStream stream = new MemoryStream(data) )
		{
			using ( BinaryReader reader = new BinaryReader( stream ) )
			{
				// Reads only the first four bytes of data; a shorter array makes ReadInt32 throw
				// EndOfStreamException.
				this.Value = reader.ReadInt32();
			}
		}
	}
}
