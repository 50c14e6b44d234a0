using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Tagged binary writer: each field is its tag byte then its value; strings, records and lists
/// carry a BVarInt length first. A write returns false when a length is too big for BVarInt.
/// </summary>
public class BProtocolStreamWrite
{
	readonly List<byte> m = new List<byte>();

	public byte[] ToArray() { return m.ToArray(); }

	bool Put(byte tag, params byte[][] parts)
	{
		foreach (byte[] p in parts) if (p == null) return false;
		m.Add(tag);
		foreach (byte[] p in parts) m.AddRange(p);
		return true;
	}

	static byte[] Body(BProtocolBase v)
	{
		BProtocolStreamWrite s = new BProtocolStreamWrite();
		return v.Write(s) ? s.ToArray() : null;
	}

	public bool Write(BCryptInt v, byte tag) { return Put(tag, BitConverter.GetBytes(v.val)); }
	public bool Write(BCryptInt64 v, byte tag) { return Put(tag, BitConverter.GetBytes(v.val)); }
	public bool Write(BCryptFloat v, byte tag) { return Put(tag, BitConverter.GetBytes(v.val)); }
	public bool Write(BCryptBool v, byte tag) { return Put(tag, BitConverter.GetBytes(v.val)); }

	/// <summary>The length is written plus one, so that 0 stands for a null string.</summary>
	public bool Write(BCryptString v, byte tag)
	{
		byte[] b = Encoding.UTF8.GetBytes(v.val ?? "");
		return Put(tag, BVarInt.Set(v.val == null ? 0 : b.Length + 1), b);
	}

	public bool WriteClass<T>(T v, byte tag) where T : BProtocolBase
	{
		byte[] b = Body(v);
		return b != null && Put(tag, BVarInt.Set(b.Length), b);
	}

	public bool WriteArray<T>(BCryptList<T> list, byte tag) where T : BProtocolBase
	{
		List<byte> all = new List<byte>();
		foreach (T v in list)
		{
			byte[] b = Body(v), len = b == null ? null : BVarInt.Set(b.Length);
			if (len == null) return false;
			all.AddRange(len);
			all.AddRange(b);
		}
		return Put(tag, BVarInt.Set(all.Count), all.ToArray());
	}
}
