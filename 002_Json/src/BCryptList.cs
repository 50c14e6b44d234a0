using System.Collections.Generic;

/// <summary>A list of records; Set copies another list's entries, SetCrypt passes on to each entry.</summary>
public class BCryptList<T> : List<T> where T : BProtocolBase
{
	public void Set(IEnumerable<T> v)
	{
		if (v == this) return;
		Clear();
		AddRange(v);
	}

	public void SetCrypt()
	{
		foreach (T t in this) t.SetCrypt();
	}
}
