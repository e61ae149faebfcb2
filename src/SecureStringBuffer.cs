/*
 * Stores bytes inside a SecureString, one char per byte, offset by one. Single bytes are read back
 * through a temporary unmanaged copy that is zeroed and freed after each read. WriteAt grows the
 * string as needed, and Clear and Dispose release the contents.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
internal sealed class SecureStringBuffer : IActualNetConString, IDisposable
{
    private SecureString _secureString = new SecureString();
    public SecureStringBuffer()
    {
    }
    public int GetLength()
    {
        return this._secureString.Length;
    }
    public IActualNetConString CreateEmpty()
    {
        return new SecureStringBuffer();
    }
    public void ReadAt(int index, out byte value)
    {
        if (index < 0 || index >= this.GetLength())
        {
            throw new ArgumentOutOfRangeException();
        }
        IntPtr unicodeCopy = IntPtr.Zero;
        char stored = '\0';
        try
        {
            unicodeCopy = Marshal.SecureStringToGlobalAllocUnicode(this._secureString);
            // Each UTF-16 char takes two bytes, so index 3 is read at offset 6.
            stored = (char)Marshal.ReadInt16(unicodeCopy, index * 2);
            value = SecureStringBuffer.Decode(stored, index);
        }
        finally
        {
            Zeroer.Zero(ref stored);
            if (unicodeCopy != IntPtr.Zero)
            {
                Marshal.ZeroFreeGlobalAllocUnicode(unicodeCopy);
            }
        }
    }
    public void WriteAt(int index, ref byte value)
    {
        int length = this._secureString.Length;
        while (true)
        {
            if (length > index)
            {
                this._secureString.SetAt(index, SecureStringBuffer.Encode(value, index));
                return;
            }
            if (length == index)
            {
                this._secureString.AppendChar(SecureStringBuffer.Encode(value, length));
                return;
            }
            // Gaps before index are padded with encoded zeros. With length 2, writing index 4
            // appends a zero at 2 and 3, then the value at 4.
            this._secureString.AppendChar(SecureStringBuffer.Encode(0, length));
            length++;
        }
    }
    /// <summary>
    /// Adds one, so byte 0 becomes char 1 and byte 255 becomes char 256; the index is not used.
    /// </summary>
    private static char Encode(byte value, int index)
    {
        return (char)(value + 1);
    }
    private static byte Decode(char value, int index)
    {
        return (byte)(value - 1);
    }
    public void Clear()
    {
        this._secureString.Clear();
    }
    public void Dispose()
    {
        this._secureString.Dispose();
        this._secureString = null;
    }
}
