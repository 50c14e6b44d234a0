using System;
using System.Text;

/// <summary>
/// Reads what BProtocolStreamWrite wrote, field by field in the same order. A read returns false
/// when the next tag is not the one asked for or the data ends too soon.
/// </summary>
public class BProtocolStreamRead
{
	readonly byte[] m;
	int pos;
	readonly int end;

	public BProtocolStreamRead(byte[] data) : this(data, 0, data.Length) { }

	BProtocolStreamRead(byte[] data, int start, int stop)
	{
		m = data;
		pos = start;
		end = stop;
	}

	bool Tag(byte tag)
	{
		if (pos >= end || m[pos] != tag) return false;
		pos++;
		return true;
	}

	bool Size(out int n)
	{
		int vl;
		n = 0;
		if (pos >= end || !BVarInt.Get(m, pos, out n, out vl) || pos + vl > end) return false;
		pos += vl;
		return true;
	}

	bool Bytes(int n, out int at)
	{
		at = pos;
		if (end - pos < n) return false;
		pos += n;
		return true;
	}

	/// <summary>Opens the BVarInt-sized block that follows, as a reader of its own.</summary>
	bool Block(out BProtocolStreamRead sub)
	{
		int n, at;
		sub = null;
		if (!Size(out n) || !Bytes(n, out at)) return false;
		sub = new BProtocolStreamRead(m, at, at + n);
		return true;
	}

	public bool Read(BCryptInt v, byte tag)
	{
		int at;
		if (!Tag(tag) || !Bytes(4, out at)) return false;
		v.val = BitConverter.ToInt32(m, at);
		return true;
	}

	public bool Read(BCryptInt64 v, byte tag)
	{
		int at;
		if (!Tag(tag) || !Bytes(8, out at)) return false;
		v.val = BitConverter.ToInt64(m, at);
		return true;
	}

	public bool Read(BCryptFloat v, byte tag)
	{
		int at;
		if (!Tag(tag) || !Bytes(4, out at)) return false;
		v.val = BitConverter.ToSingle(m, at);
		return true;
	}

	public bool Read(BCryptBool v, byte tag)
	{
		int at;
		if (!Tag(tag) || !Bytes(1, out at)) return false;
		v.val = m[at] != 0;
		return true;
	}

	public bool Read(BCryptString v, byte tag)
	{
		int n, at;
		if (!Tag(tag) || !Size(out n) || !Bytes(Math.Max(n - 1, 0), out at)) return false;
		v.val = n == 0 ? null : Encoding.UTF8.GetString(m, at, n - 1);
		return true;
	}

	public bool ReadClass<T>(T v, byte tag) where T : BProtocolBase
	{
		BProtocolStreamRead sub;
		return Tag(tag) && Block(out sub) && v.Read(sub);
	}

	/// <summary>Replaces the list's entries with the records read.</summary>
	public bool ReadArray<T>(BCryptList<T> list, byte tag) where T : BProtocolBase, new()
	{
		BProtocolStreamRead all, sub;
		if (!Tag(tag) || !Block(out all)) return false;
		list.Clear();
		while (all.pos < all.end)
		{
			T v = new T();
			if (!all.Block(out sub) || !v.Read(sub)) return false;
			list.Add(v);
		}
		return true;
	}
}
