/*
 * Carries one boolean flag as a message payload. BinaryWriter writes a bool as a single byte, so
 * the serialized form is one byte long.
 */
using System.IO;

internal sealed class BoolMessage : SerializableMessageBase
{
	public BoolMessage(bool enabled)
	{
		IsEnabled = enabled;
	}

	public BoolMessage(byte[] data) : base(data)
	{
	}

	public override byte[] Serialize()
	{
		byte[] result;
		using (MemoryStream memoryStream = new MemoryStream())
		{
			using (BinaryWriter binaryWriter = new BinaryWriter(memoryStream))
			{
				binaryWriter.Write(IsEnabled);
				result = memoryStream.ToArray();
			}
		}
		return result;
	}

	public override void Deserialize(byte[] data)
	{
		using (MemoryStream memoryStream = new MemoryStream(data))
		{
			using (BinaryReader binaryReader = new BinaryReader(memoryStream))
			{
				// Reads only the first byte, so any extra bytes in data are ignored. An empty
				// array makes ReadBoolean throw EndOfStreamException.
				IsEnabled = binaryReader.ReadBoolean();
			}
		}
	}

	public bool IsEnabled;
}
