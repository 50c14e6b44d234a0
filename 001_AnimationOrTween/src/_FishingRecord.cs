/*
 * Wraps a FishingRecord item as a Bmob table. Each property forwards to the item from GetItem(),
 * and readFields/write map the properties to the keys m1 to m3 in the same order. Null values are
 * skipped by the setters, so a field absent from the input leaves the item's current value.
 */
using cn.bmob.io;
using UnityEngine;
public class _FishingRecord : BaseBmobTable<FishingRecord>
{
    public _FishingRecord()
        :base()
    {
	}

    //m_strFishID:鱼的类型ID
    public string m_strFishID
    {
        get { return GetItem().m_strFishID; }
        set { if (value != null) GetItem().m_strFishID = value; }
    }
    //m_fFishLength:鱼的长度
    public BmobDouble m_fFishLength
    {
        get { return (BmobDouble)GetItem().m_fFishLength; }
        // The casts to object force a reference null check, which bypasses any == overload on
        // BmobDouble. The double is narrowed to float, so 12.3456789012 is stored as about
        // 12.34568.
        set { if ((object)value != null) GetItem().m_fFishLength = (float)value.Get(); }
    }
    //m_strDate:上钩日期
    public string m_strDate
    {
        get { return GetItem().m_strDate; }
        set { if (value != null) GetItem().m_strDate = value; }
    }

    public override void readFields(BmobInput input)
    {
        base.readFields(input);
        m_strFishID = input.getString("m1");
        m_fFishLength = input.getDouble("m2");
        m_strDate = input.getString("m3");
    }

    public override void write(BmobOutput output, bool all)
    {
        base.write(output, all);
        output.Put("m1", m_strFishID);
        // Keys must match readFields exactly, or the length comes back unset on the next read.
        output.Put<double>("m2", m_fFishLength);
        output.Put("m3", m_strDate);
    }
}
