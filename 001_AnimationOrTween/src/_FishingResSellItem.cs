/*
 * Wraps a FishingResSellItem item with a return code and the resulting gold balance. Both are
 * unwrapped from BmobInt on the underlying item and serialized as m1 and m2 in readFields and
 * write.
 */
using cn.bmob.io;
using UnityEngine;
public class _FishingResSellItem : BaseBmobTable<FishingResSellItem>
{
    public _FishingResSellItem()
        :base()
    {
	}

    //m_iReturnCode:返还码
    public BmobInt m_iReturnCode
    {
        get { return (BmobInt)GetItem().m_iReturnCode; }
        // A null BmobInt is ignored, so the previous code stays in place.
        set { if ((object)value != null) GetItem().m_iReturnCode = value.Get(); }
    }
    //m_iGold:Gold的持有数量
    public BmobInt m_iGold
    {
        get { return (BmobInt)GetItem().m_iGold; }
        set { if ((object)value != null) GetItem().m_iGold = value.Get(); }
    }

    public override void readFields(BmobInput input)
    {
        base.readFields(input);
        m_iReturnCode = input.getInt("m1");
        // A missing gold value in the input leaves the item's current gold.
        m_iGold = input.getInt("m2");
    }

    public override void write(BmobOutput output, bool all)
    {
        base.write(output, all);
        output.Put<int>("m1", m_iReturnCode);
        output.Put<int>("m2", m_iGold);
    }
}
