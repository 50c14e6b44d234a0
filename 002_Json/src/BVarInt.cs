/*
 * Encodes unsigned integers up to 1073741823 in 1 to 4 bytes. The top two bits of the first byte
 * give the length minus one, and the remaining bits hold the value big-endian. Set writes this
 * form, and Get reads it back and reports how many bytes it used.
 */
using System;
using System.Text;

public class BVarInt
{
	public static bool Get(byte[] m, int pos, out int size, out int varlen)
	{
		uint u = 0u;
		bool result = BVarInt.Get(m, pos, out u, out varlen);
		size = (int)u;
		return result;
	}

	public static bool Get(byte[] m, int pos, out uint size, out int varlen)
	{
		size = 0u;
		varlen = 0;
		if (m != null)
		{
			if (m.Length <= pos)
			{
				return false;
			}
			// Len reads the byte count from the top two bits of the first byte, so it is always 1
			// to 4.
			varlen = BVarInt.Len(m[pos]);
			if (m.Length < pos + varlen)
			{
				return false;
			}
			// Bytes are copied in reverse order with the length bits masked off, so BitConverter
			// sees the value low byte first; e.g. 0x41 0x2C gives 0x012C = 300.
			byte[] array = new byte[]
			{
				0,
				0,
				0,
				0
			};
			if (varlen == 1)
			{
				array[0] = m[pos];
			}
			else if (varlen == 2)
			{
				array[0] = m[pos + 1];
				array[1] = (byte)(m[pos] & 63);
			}
			else if (varlen == 3)
			{
				array[0] = m[pos + 2];
				array[1] = m[pos + 1];
				array[2] = (byte)(m[pos] & 63);
			}
			else if (varlen == 4)
			{
				array[0] = m[pos + 3];
				array[1] = m[pos + 2];
				array[2] = m[pos + 1];
				array[3] = (byte)(m[pos] & 63);
			}
			else
			{
				return false;
			}
			size = BitConverter.ToUInt32(array, 0);
			return true;
		}
		return false;
	}

	public static bool IsOverflow(int i)
	{
		return BVarInt.IsOverflow((uint)i);
	}

	public static bool IsOverflow(uint ui)
	{
		return 1073741823u < ui;
	}

	public static int Len(byte m)
	{
		return (m >> 6) + 1;
	}

	public static byte[] Set(int i)
	{
		return BVarInt.Set((uint)i);
	}

	public static byte[] Set(uint i)
	{
		byte[] bytes = BitConverter.GetBytes(i);
		if (i <= 63u)
		{
			return new byte[]
			{
				bytes[0]
			};
		}
		if (i <= 16383u)
		{
			return new byte[]
			{
				(byte)(bytes[1] | 64),
				bytes[0]
			};
		}
		if (i <= 4194303u)
		{
			return new byte[]
			{
				(byte)(bytes[2] | 128),
				bytes[1],
				bytes[0]
			};
		}
		if (i <= 1073741823u)
		{
			return new byte[]
			{
				(byte)(bytes[3] | 192),
				bytes[2],
				bytes[1],
				bytes[0]
			};
		}
		// Values above 1073741823 do not fit in 30 bits, and IsOverflow tests the same limit; a
		// negative value passed to the int overloads becomes a large uint and also lands here.
		return null;
	}
}
