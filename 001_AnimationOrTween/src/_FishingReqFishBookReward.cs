/*
 * Wraps a FishingReqFishBookReward item, exposing the book ID and the requested reward grade as
 * properties on the underlying item. They are serialized under keys m1 and m2 in both readFields
 * and write.
 */
using cn.bmob.io;
using UnityEngine;
public class _FishingReqFishBookReward : BaseBmobTable<FishingReqFishBookReward>
{
    public _FishingReqFishBookReward()
        :base()
    {
	}

    //m_strFishbookID:鱼图鉴ID
    public string m_strFishbookID
    {
        get { return GetItem().m_strFishbookID; }
        set { if (value != null) GetItem().m_strFishbookID = value; }
    }
    //m_iRewardGrade:要求的奖励等阶
    public BmobInt m_iRewardGrade
    {
        get { return (BmobInt)GetItem().m_iRewardGrade; }
        // A null BmobInt is ignored; otherwise Get() supplies the plain int stored on the item.
        set { if ((object)value != null) GetItem().m_iRewardGrade = value.Get(); }
    }

    public override void readFields(BmobInput input)
    {
        base.readFields(input);
        m_strFishbookID = input.getString("m1");
        // A missing grade in the input leaves the item's existing grade.
        m_iRewardGrade = input.getInt("m2");
    }

    public override void write(BmobOutput output, bool all)
    {
        base.write(output, all);
        output.Put("m1", m_strFishbookID);
        output.Put<int>("m2", m_iRewardGrade);
    }
}
