/*
 * Decodes numbered strings from an embedded resource stream and caches the results, so repeated
 * lookups of an id skip decoding. The resource is opened lazily on the first cache miss. At that
 * point a header sets the key layout, and a seed is built from entropy gathered in the static
 * constructor. Each lookup derives a stream position from the id and the seed, reads a length
 * word, unmasks the bytes, optionally decompresses them, and builds text as single-byte chars or
 * UTF-16. Caller checks made through stack traces set flags and state bits that decide which
 * branches run.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
internal static partial class StringTable2
{
	/// <summary>
	/// Wraps the resource stream with little-endian integer reads that reuse one four-byte buffer.
	/// </summary>
	private sealed class ResourceReader
	{
		private Stream stream;
		private byte[] buffer;
		public ResourceReader(Stream a)
		{
			this.stream = a;
			this.buffer = new byte[4];
		}
		public Stream GetStream()
		{
			return this.stream;
		}
		public short ReadInt16()
		{
			this.FillBuffer(2);
			// Little-endian order, so the bytes 0x34 then 0x12 give 0x1234.
			return (short)((int)this.buffer[0] | (int)this.buffer[1] << 8);
		}
		public int ReadInt32()
		{
			this.FillBuffer(4);
			return (int)this.buffer[0] | (int)this.buffer[1] << 8 | (int)this.buffer[2] << 16 | (int)this.buffer[3] << 24;
		}
		private void ThrowEndOfStream()
		{
			throw new EndOfStreamException();
		}
		/// <summary>
		/// A single byte uses ReadByte. Longer reads loop because Read may return fewer bytes than
		/// asked for. A return of zero means the stream ended, which throws.
		/// </summary>
		private void FillBuffer(int a)
		{
			int num = 0;
			if (a == 1)
			{
				int num2 = this.stream.ReadByte();
				if (num2 == -1)
				{
					this.ThrowEndOfStream();
				}
				this.buffer[0] = (byte)num2;
				return;
			}
			do
			{
				int num2 = this.stream.Read(this.buffer, num, a - num);
				if (num2 == 0)
				{
					this.ThrowEndOfStream();
				}
				num += num2;
			}
			while (num < a);
		}
		/// <summary>
		/// The stream field is cleared before closing, so a second Close does nothing more. The
		/// buffer is dropped too, so reads after Close fail.
		/// </summary>
		public void Close()
		{
			Stream stream = this.stream;
			this.stream = null;
			if (stream != null)
			{
				stream.Close();
			}
			this.buffer = null;
		}
		/// <summary>
		/// Unlike FillBuffer, a short stream is not an error here: the result is trimmed to the
		/// bytes actually read. For example, asking for 10 bytes with 6 left returns 6. A count of
		/// zero returns an empty array.
		/// </summary>
		public byte[] ReadBytes(int a)
		{
			if (a < 0)
			{
				throw new ArgumentOutOfRangeException();
			}
			byte[] array = new byte[a];
			int i = 0;
			do
			{
				int num = this.stream.Read(array, i, a);
				if (num == 0)
				{
					break;
				}
				i += num;
				a -= num;
			}
			while (a > 0);
			if (i != array.Length)
			{
				byte[] array2 = new byte[i];
				Buffer.BlockCopy(array, 0, array2, 0, i);
				array = array2;
			}
			return array;
		}
	}
	/// <summary>
	/// Open-addressing table keyed by the int id, with linear probing. Its size is always a power
	/// of two, so masking the id picks the starting slot.
	/// </summary>
	internal sealed class StringCache
	{
		/// <summary>
		/// A null Text marks an empty slot; Hash alone does not show whether the slot is used.
		/// </summary>
		private struct CacheEntry
		{
			public int Hash;
			public string Text;
		}
		private StringTable2.StringCache.CacheEntry[] entries;
		private int count;
		public StringCache()
		{
			this.entries = new StringTable2.StringCache.CacheEntry[16];
		}
		/// <summary>
		/// Size is the smallest power of two, at least 16, that reaches twice the requested count,
		/// and it falls back to 16 on overflow. For example, 20 doubles to 40 and gives 64 slots.
		/// </summary>
		public StringCache(int a)
		{
			int i = 16;
			a <<= 1;
			while (i < a && i > 0)
			{
				i <<= 1;
			}
			if (i < 0)
			{
				i = 16;
			}
			this.entries = new StringTable2.StringCache.CacheEntry[i];
		}
		public int GetCount()
		{
			return this.count;
		}
		/// <summary>
		/// Doubles the table and reinserts every occupied entry at its new masked slot, recounting
		/// as it goes. If doubling would overflow, the table is left unchanged.
		/// </summary>
		private void Grow()
		{
			StringTable2.StringCache.CacheEntry[] array = this.entries;
			int num = array.Length;
			int num2 = num * 2;
			if (num2 <= 0)
			{
				return;
			}
			StringTable2.StringCache.CacheEntry[] array2 = new StringTable2.StringCache.CacheEntry[num2];
			int num3 = 0;
			for (int i = 0; i < num; i++)
			{
				string text = array[i].Text;
				if (text != null)
				{
					int hash = array[i].Hash;
					// The mask works only because the size is a power of two. For example, hash 37
					// in 32 slots starts at slot 5.
					int num4 = hash & num2 - 1;
					while (array2[num4].Text != null)
					{
						num4++;
						if (num4 >= num2)
						{
							num4 = 0;
						}
					}
					array2[num4].Text = text;
					array2[num4].Hash = hash;
					num3++;
				}
			}
			this.entries = array2;
			this.count = num3;
		}
		/// <summary>
		/// Probes from the masked slot until it meets the id or an empty slot, returning null on a
		/// miss. The probe always ends because Insert grows the table before it passes half full.
		/// </summary>
		public string Find(int a)
		{
			StringTable2.StringCache.CacheEntry[] array = this.entries;
			int num = array.Length;
			int i = a & num - 1;
			while (true)
			{
				if (array[i].Hash == a)
				{
					return array[i].Text;
				}
				if (array[i].Text == null)
				{
					return null;
				}
				i++;
				if (i >= num)
				{
					i = 0;
				}
			}
		}
		/// <summary>
		/// Replaces the text of an existing id, or fills the first empty slot on the probe path.
		/// Only a new entry raises the count. For example, in 16 slots the ninth new entry grows
		/// the table to 32.
		/// </summary>
		public void Insert(int a, string b)
		{
			StringTable2.StringCache.CacheEntry[] array = this.entries;
			int num = array.Length;
			int num2 = num >> 1;
			int i = a & num - 1;
			while (true)
			{
				int hash = array[i].Hash;
				bool isEmpty = array[i].Text == null;
				if (hash == a | isEmpty)
				{
					array[i].Text = b;
					if (isEmpty)
					{
						array[i].Hash = a;
						this.count++;
						if (this.count > num2)
						{
							this.Grow();
						}
					}
					return;
				}
				i++;
				if (i >= num)
				{
					i = 0;
				}
			}
		}
	}
	/// <summary>
	/// Key shared by every entry when the header gives a non-zero key length. When it is null, keys
	/// are read per entry.
	/// </summary>
	private static byte[] sharedKey;
	private static int seed;
	private static StringTable2.StringFlags flags;
	/// <summary>
	/// Per-entry key length taken from the header. A value of -1 means each entry stores its own
	/// length word.
	/// </summary>
	private static short keyLength;
	/// <summary>
	/// Token of this assembly, or null when it has none. One branch of decoding uses it as an extra
	/// mask.
	/// </summary>
	private static byte[] publicKeyToken;
	private static StringTable2.ResourceReader reader;
	/// <summary>
	/// Collects bits from the caller checks and header reading. Its final value chooses between
	/// decoding branches and fixed outputs in DecryptString.
	/// </summary>
	private static int state;
	private static StringTable2.StringCache cache;
	/// <summary>
	/// Set by the static constructor from the caller check, then read once and zeroed when the seed
	/// is built.
	/// </summary>
	private static int entropy;
	/// <summary>
	/// Sizes the cache, then looks at the stack frame two levels up to classify who first touched
	/// the class. The result is recorded both in flags and in entropy.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	static StringTable2()
	{
		int num2 = -1342509313;
		int num4 = -205184834 + num2;
		StringTable2.cache = new StringTable2.StringCache((205190033 ^ num2) - num4);
		int num5 = 2;
		StackTrace stackTrace = new StackTrace();
		int num6 = num5;
		StackFrame frame = stackTrace.GetFrame(num5);
		int num7 = -~-~-~~-~(num2 + -817992736 ^ num4) ^ -~~-~-~-~(-109018789 - num2 + num4);
		num5 -= 2;
		MethodBase methodBase = (frame != null) ? frame.GetMethod() : null;
		if (frame != null)
		{
			num7 ^= ~-~-~-(-~~-~(-519364422 + num2 - num4));
		}
		Type type = (methodBase != null) ? methodBase.DeclaringType : null;
		// A frame whose method is declared on RuntimeMethodHandle marks a reflection call.
		if (type == typeof(RuntimeMethodHandle))
		{
			StringTable2.flags |= StringTable2.StringFlags.CalledByReflection;
			num7 ^= (1404763033 - num2 ^ num4) + num5;
		}
		else if (type == null)
		{
			// With no declaring type, the next frame's assembly is judged by its public key token.
			if (StringTable2.IsFrameworkCaller(stackTrace, num6))
			{
				StringTable2.flags |= StringTable2.StringFlags.CallerVerified;
				num7 ^= ~-~-(-~~-(-~~((205872936 ^ num2) - num4))) - num5;
			}
			else
			{
				StringTable2.flags |= StringTable2.StringFlags.CallerUnknown;
				num7 ^= -~-~~-(-~~-~(205148150 - num2 ^ num4));
			}
		}
		else
		{
			StringTable2.flags |= StringTable2.StringFlags.CallerVerified;
			num7 ^= ~-(-~~-(-~~-~(-205208872 + num2 - num4))) - num5;
		}
		StringTable2.entropy += num7;
	}
	/// <summary>
	/// Cache hits return at once. Misses decode while the cache lock is held, so only one thread at
	/// a time moves the shared reader's position. DecryptString then checks the cache again itself.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string GetString(int a)
	{
		string result;
		lock (StringTable2.cache)
		{
			string text = StringTable2.cache.Find(a);
			if (text != null)
			{
				result = text;
			}
			else
			{
				result = StringTable2.DecryptString(a, true);
			}
		}
		return result;
	}
	/// <summary>
	/// Loops only to follow redirect entries. Each pass checks the cache, opens the resource on
	/// first use, and reads the entry at a position derived from the id. It then either switches to
	/// another id or decodes and returns text. The b argument allows the result to be cached.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static string DecryptString(int a, bool b)
	{
		int num = -623730727;
		int num2 = num + -1827453132;
		string text;
		while (true)
		{
			text = StringTable2.cache.Find(a);
			if (text != null)
			{
				break;
			}
			int num14;
			// On first use, the resource name is assembled, the caller is checked as in the static
			// constructor, and the header and seed are read. Later calls reuse the stored seed.
			if (StringTable2.reader == null)
			{
				Assembly executingAssembly = Assembly.GetExecutingAssembly();
				Assembly callingAssembly = Assembly.GetCallingAssembly();
				StringTable2.state |= (num ^ -1221794218) - num2;
				StringBuilder stringBuilder = new StringBuilder();
				int part = -1930045230 - num + num2;
				// Each int packs two chars in its high and low halves, appended in the order each
				// pair of calls shows.
				stringBuilder.Append((char)(part >> 16)).Append((char)part);
				part = 1931159345 + num ^ num2;
				stringBuilder.Append((char)(part >> 16)).Append((char)part);
				part = (1758373676 ^ num) + num2;
				stringBuilder.Append((char)part).Append((char)(part >> 16));
				part = 1757128433 - num - num2;
				stringBuilder.Append((char)part).Append((char)(part >> 16));
				part = -682518246 + num + num2;
				stringBuilder.Append((char)(part >> 16)).Append((char)part);
				part = 1757390571 - num - num2;
				stringBuilder.Append((char)part).Append((char)(part >> 16));
				Stream stream = executingAssembly.GetManifestResourceStream(stringBuilder.ToString());
				int num3 = 2;
				StackTrace stackTrace = new StackTrace();
				int num4 = num3;
				StringTable2.state ^= -1220046240 + num + num2 | num3;
				StackFrame frame = stackTrace.GetFrame(num3);
				num3 -= 2;
				MethodBase methodBase = (frame != null) ? frame.GetMethod() : null;
				StringTable2.state ^= num3 + (num ^ -1221101484) - num2;
				Type type = (methodBase != null) ? methodBase.DeclaringType : null;
				if (frame == null)
				{
					StringTable2.state ^= num + -1827397659 ^ num2;
				}
				bool flag = type == typeof(RuntimeMethodHandle);
				StringTable2.state ^= 1220052870 - num - num2;
				if (!flag)
				{
					flag = (type == null);
					if (flag)
					{
						if (StringTable2.IsFrameworkCaller(stackTrace, num4))
						{
							flag = false;
						}
						else
						{
							StringTable2.state ^= -1219833427 + num + num2;
						}
					}
				}
				if (flag == (stackTrace != null))
				{
					StringTable2.state = 32 ^ StringTable2.state;
				}
				StringTable2.state ^= 1220058692 - num ^ num2 | num3 + 1;
				StringTable2.reader = new StringTable2.ResourceReader(stream);
				// After masking, a non-zero first header word is the length of a shared key, read
				// now. Zero means a key-length word follows instead.
				short num5 = (short)(StringTable2.reader.ReadInt16() ^ (short)(-~-~~-(-~~((-1221120934 ^ num) - num2))));
				if (num5 == 0)
				{
					StringTable2.keyLength = (short)(StringTable2.reader.ReadInt16() ^ (short)~-(-~~-~-~(-1220061284 + num + num2)));
				}
				else
				{
					StringTable2.sharedKey = StringTable2.reader.ReadBytes((int)num5);
				}
				callingAssembly = executingAssembly;
				AssemblyName name = StringTable2.GetAssemblyName(callingAssembly);
				StringTable2.publicKeyToken = StringTable2.GetPublicKeyToken(name);
				int num6 = StringTable2.entropy;
				// Entropy is read and then cleared, so it feeds the seed only once.
				StringTable2.entropy = 0;
				num6 ^= 357529105 - num ^ num2;
				int num7 = num6;
				int num8 = 0;
				int num9 = num7 - ((-1793555448 ^ num) - num2) ^ (1421278967 - num ^ num2);
				int num10 = num9;
				CounterRange.CounterSeed counterSeed = new CounterRange.CounterSeed(num + -1827453134 - num2);
				counterSeed.Seed = num10;
				IIndexedValue<int> enumerator = ((IIndexable<int>)counterSeed).GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						int current = enumerator.GetCurrent();
						num9 ^= num8 - current << 2;
						num8 += num9 >> 3;
					}
				}
				finally
				{
					if (enumerator != null)
					{
						enumerator.Dispose();
					}
				}
				int num12 = num9;
				int num13 = num12 * (-1221104519 ^ num ^ num2) % (1247794387 - num - num2);
				num6 ^= -~-~~-(-~~((-1047079445 ^ num) + num2));
				num6 += num13;
				StringTable2.seed = num6;
				StringTable2.state = (StringTable2.state & -1559017818 + num - num2 ^ (num ^ 1221110958) + num2);
				// When none of the tested flag bits is set, state is forced to a fixed value.
				if (((int)StringTable2.flags & -~~-(-~-~~(1827453141 - num ^ num2))) == 0)
				{
					StringTable2.state = (num ^ 1221090164) + num2;
				}
				num14 = num6;
			}
			else
			{
				num14 = StringTable2.seed;
			}
			// One particular state value returns a fixed three-character result without touching
			// the stream.
			if (StringTable2.state == -1827409170 + num - num2)
			{
				char[] array = new char[3];
				array[0] = (char)((num ^ 1221101202) + num2);
				array[1] = '0';
				array[2] = (char)(-1827453060 + num ^ num2);
				return new string(array);
			}
			// The entry offset comes from the id mixed with constants and the seed, so a given id
			// always maps to the same offset for a given seed.
			int num15 = a ^ (num ^ 1806760363) + num2 ^ num14;
			num15 ^= -1618126566 + num - num2;
			StringTable2.reader.GetStream().Position = (long)num15;
			int i;
			byte[] array3;
			// A shared key wins. Otherwise a per-entry key follows the position, and each of its
			// bytes is unmasked with one seed byte, cycling every four bytes. A key length of zero
			// leaves no key.
			if (StringTable2.sharedKey != null)
			{
				array3 = StringTable2.sharedKey;
			}
			else
			{
				short num16;
				if (StringTable2.keyLength == -1)
				{
					num16 = (short)(StringTable2.reader.ReadInt16() ^ (-1221126242 ^ num ^ num2) ^ num15);
				}
				else
				{
					num16 = StringTable2.keyLength;
				}
				if (num16 == 0)
				{
					array3 = null;
				}
				else
				{
					array3 = StringTable2.reader.ReadBytes((int)num16);
					for (i = 0; i != array3.Length; i++)
					{
						// Byte i uses seed bits 8×(i mod 4) upward. For example, i = 5 uses bits 8
						// to 15.
						array3[i] ^= (byte)(StringTable2.seed >> ((i & 3) << 3));
					}
				}
			}
			// The masked length word also works as a tag. One value marks a redirect, and the next
			// four bytes then give the id to look up instead.
			int num17 = StringTable2.reader.ReadInt32() ^ num15 ^ ~-(-~~-~-~(-2035003648 + num - num2)) ^ num14;
			if (num17 == (1221101354 ^ num ^ num2))
			{
				byte[] array4 = StringTable2.reader.ReadBytes(4);
				num15 = 2035003645 - num + num2 ^ num14;
				// The redirect bytes are placed in the shuffled order shown rather than plain
				// little-endian, and the result is then mixed before the loop retries with the new
				// id.
				a = ((int)(array4[2] | (int)array4[3] << 16 | (int)array4[0] << 8 | (int)array4[1] << 24) ^ -num15);
				continue;
			}
			// Three high bits flag single-byte text, a compressed body and no caching; masking
			// them off leaves the body length.
			bool flag2 = (num17 & -753711308 + num - num2) != 0;
			bool flag3 = (num17 & (-926382294 ^ num) + num2) != 0;
			bool flag4 = (num17 & (num + 1930643252 ^ num2)) != 0;
			num17 &= (num ^ -1489536811) - num2;
			byte[] array2 = array3;
			byte[] array5 = StringTable2.reader.ReadBytes(num17);
			byte[] array6 = array2;
			byte b2 = array6[1];
			int num18 = array5.Length;
			// Each byte is unmasked with key bytes 0 to 2, the previous ciphertext byte, and a
			// keystream byte. A linear congruential step every second byte yields 16 bits, whose
			// low byte serves even positions and high byte odd ones.
			byte b3 = (byte)(11 + num18 ^ (int)(b2 + 7));
			uint num19 = (array6[0] | (uint)array6[2] << 8) + ((uint)b3 << 3);
			int j = 0;
			ushort num20 = 0;
			while (j < num18)
			{
				if ((1 & j) == 0)
				{
					num19 = num19 * (uint)(num + -1827404521 ^ num2) + (uint)((num ^ -1260512759) - num2);
					num20 = (ushort)(num19 >> 16);
				}
				byte b4 = (byte)num20;
				num20 >>= 8;
				byte b5 = array5[j];
				array5[j] = (byte)(b2 ^ b5 ^ b3 + 3 ^ b4);
				j++;
				b3 = b5;
			}
			byte[] array7 = array5;
			// In one combination of token presence and state, the eight token bytes, each rotated
			// left by three bits, are XORed in cyclically.
			if (StringTable2.publicKeyToken == null == !(StringTable2.state == (num + -1825910862 ^ num2)))
			{
				for (int k = 0; k < num17; k++)
				{
					byte b6 = StringTable2.publicKeyToken[k & 7];
					b6 = (byte)((int)(b6 << 3 | b6 >> 5));
					array7[k] ^= b6;
				}
			}
			int num21 = StringTable2.state - 12;
			byte[] array8;
			int num23;
			if (!flag3)
			{
				num23 = num17;
				array8 = array7;
			}
			else
			{
				// A compressed body starts with a four-byte output length in the byte order shown,
				// and decompression reads from offset 4.
				num23 = (int)(array7[2] | (int)array7[0] << 16 | (int)array7[3] << 8 | (int)array7[1] << 24);
				array8 = new byte[num23];
				StringTable2.Decompress(array7, 4, array8);
			}
			// Bytes become chars one-to-one only when that flag is set and state matches.
			// Otherwise they are read as UTF-16 little-endian.
			if (flag2 && num21 == (num ^ -1221791650) - num2)
			{
				char[] array9 = new char[num23];
				for (int l = 0; l < num23; l++)
				{
					array9[l] = (char)array8[l];
				}
				text = new string(array9);
			}
			else
			{
				text = Encoding.Unicode.GetString(array8, 0, array8.Length);
			}
			num21 += (num + -1827453031 ^ num2) + (3 & num21) << 5;
			// If state is not the expected value, the decoded text is replaced by a number
			// formatted from the id and the length.
			if (num21 != (num ^ 1222651476) + num2)
			{
				int num22 = a + num17 ^ -1826516564 + num - num2 ^ num21 & (num ^ -1221100071 ^ num2);
				StringBuilder stringBuilder = new StringBuilder();
				int formatChar = 1827453220 - num + num2;
				stringBuilder.Append((char)(byte)formatChar);
				text = num22.ToString(stringBuilder.ToString());
			}
			// Interned and cached only when the entry and the caller both allow it. Redirects are
			// cached under the final id, so asking again for the first id reads the redirect
			// again.
			if (!flag4 & b)
			{
				text = string.Intern(text);
				StringTable2.cache.Insert(a, text);
			}
			return text;
		}
		return text;
	}
	/// <summary>
	/// Falls back to parsing FullName when GetName throws.
	/// </summary>
	private static AssemblyName GetAssemblyName(Assembly a)
	{
		AssemblyName result;
		try
		{
			result = a.GetName();
		}
		catch
		{
			result = new AssemblyName(a.FullName);
		}
		return result;
	}
	/// <summary>
	/// An empty token becomes null, so callers only need to test for null.
	/// </summary>
	private static byte[] GetPublicKeyToken(AssemblyName a)
	{
		byte[] publicKeyToken = a.GetPublicKeyToken();
		if (publicKeyToken != null && publicKeyToken.Length == 0)
		{
			publicKeyToken = null;
		}
		return publicKeyToken;
	}
	/// <summary>
	/// Returns true only when the frame after b belongs to a type whose assembly has an eight-byte
	/// token with the first and last bytes tested here.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static bool IsFrameworkCaller(StackTrace a, int b)
	{
		StackFrame frame = a.GetFrame(b + 1);
		Assembly assembly = (frame != null) ? ((frame.GetMethod() != null) ? ((frame.GetMethod().DeclaringType != null) ? frame.GetMethod().DeclaringType.Assembly : null) : null) : null;
		if (assembly != null)
		{
			byte[] array = StringTable2.GetPublicKeyToken(StringTable2.GetAssemblyName(assembly));
			if (array != null && array.Length == 8 && array[0] == 183 && array[7] == 137)
			{
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Back-reference decoder. A control byte gives eight flags, read lowest bit first. A set bit
	/// copies earlier output, and a clear bit copies one literal. Decoding stops when the output is
	/// full or when a reference points before its start.
	/// </summary>
	private static void Decompress(byte[] a, int b, byte[] c)
	{
		int i = 0;
		uint num = 0u;
		uint num2 = 128u;
		int num3 = c.Length;
		while (i < num3)
		{
			// Starting at 128 makes the first shift reach 256, so a control byte is loaded before
			// any data.
			if ((num2 <<= 1) == 256u)
			{
				num2 = 1u;
				num = (uint)a[b++];
			}
			if ((num & num2) != 0u)
			{
				// The top six bits of the first byte plus 3 give the length, from 3 to 66. The low
				// ten bits of both bytes give the distance. For example, bytes 0x08 0x05 mean
				// length 5 and distance 5.
				int num4 = (int)(a[b] >> 2) + 3;
				int num5 = ((int)a[b] << 8 | (int)a[b + 1]) & 1023;
				b += 2;
				int num6 = i - num5;
				if (num6 < 0)
				{
					return;
				}
				while (--num4 >= 0 && i < num3)
				{
					// Copies one byte at a time, so a distance shorter than the length repeats
					// recent output.
					c[i++] = c[num6++];
				}
			}
			else
			{
				c[i++] = a[b++];
			}
		}
	}
}
