/// <summary>
/// A network payload: what it carries is written to bytes for the wire and read back from them.
/// A message whose fields are not known carries no bytes.
/// </summary>
internal abstract class SerializableMessageBase
{
	protected SerializableMessageBase()
	{
	}

	protected SerializableMessageBase(byte[] data)
	{
		Deserialize(data);
	}

	public virtual byte[] Serialize()
	{
		return new byte[0];
	}

	public virtual void Deserialize(byte[] data)
	{
	}
}
