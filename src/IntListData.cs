using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Serializes a list of integers, one byte per value.
/// </summary>
sealed class IntListData : SerializableMessageBase
{
	private List<int> items;
	public IntListData(List<int> items)
	{
		SetItems(items);
	}
	public IntListData(byte[] data) : base(data)
	{
	}
	
	public List<int> GetItems()
	{
		return items;
	}
	
	private void SetItems(List<int> items)
	{
		this.items = items;
	}

	/// <summary>
	/// Serializes this instance to byte array.
	/// </summary>
	public override byte[] Serialize()
	{
		using (MemoryStream ms = new MemoryStream())
		using (BinaryWriter bw = new BinaryWriter(ms))
		{
		    // The count goes out as a 4-byte Int32, followed by one byte per item. For example,
		    // [3, 7] becomes 6 bytes: 02 00 00 00 03 07.
		    bw.Write (GetItems().Count);
		    for (int i = 0; i < GetItems().Count; ++i)
		    {
		        // Convert.ToByte throws OverflowException for values outside 0..255, so items must
		        // fit in a byte or the whole serialization fails.
		        bw.Write(Convert.ToByte(GetItems()[i]));
		    }
		    return ms.ToArray();
		}
	}
	
	/// <summary>
	/// Deserialize byte array to this instance.
	/// </summary>
	public override void Deserialize(byte[] serializedData)
	{
        // Deserialize replaces any list passed to the constructor with a new one, so GetItems
        // afterwards reflects only the decoded bytes.
        SetItems(new List<int>());
        using (MemoryStream ms = new MemoryStream(serializedData))
        using (BinaryReader br = new BinaryReader(ms))
        {
            // A buffer shorter than the count it declares makes ReadByte throw
            // EndOfStreamException partway through the loop.
            int count = br.ReadInt32();
            for (int i = 0; i < count; ++i)
            {
                GetItems().Add(Convert.ToInt32(br.ReadByte()));
            }
        }
	}
}
