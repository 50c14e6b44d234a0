/*
 * Wraps a FishingResGacha item carrying the outcome of a gacha draw: a return code, currency and
 * ticket balances, the item gained and the amounts added. Each property forwards to the item from
 * GetItem(), unwrapping BmobInt and BmobLong values and ignoring null assignments. readFields and
 * write map the fields to contiguous keys m1 to m15 in the same order.
 */
using cn.bmob.io;
using UnityEngine;
public class _FishingResGacha : BaseBmobTable<FishingResGacha>
{
    public _FishingResGacha()
        :base()
    {
	}

    //m_iReturnCode:返还码
    public BmobInt m_iReturnCode
    {
        get { return (BmobInt)GetItem().m_iReturnCode; }
        // The (object) cast keeps the null check a plain reference comparison regardless of
        // BmobInt's operators.
        set { if ((object)value != null) GetItem().m_iReturnCode = value.Get(); }
    }
    //m_iCash:Cash的持有数量
    public BmobInt m_iCash
    {
        get { return (BmobInt)GetItem().m_iCash; }
        set { if ((object)value != null) GetItem().m_iCash = value.Get(); }
    }
    //m_iGold:Gold的持有数量
    public BmobInt m_iGold
    {
        get { return (BmobInt)GetItem().m_iGold; }
        set { if ((object)value != null) GetItem().m_iGold = value.Get(); }
    }
    //m_iGachaTicket:抽奖券的持有数量
    public BmobInt m_iGachaTicket
    {
        get { return (BmobInt)GetItem().m_iGachaTicket; }
        set { if ((object)value != null) GetItem().m_iGachaTicket = value.Get(); }
    }
    //m_nItemUID:道具的内码
    public BmobLong m_nItemUID
    {
        get { return (BmobLong)GetItem().m_nItemUID; }
        // The item UID is the one long field; it is read with getLong and written with Put<long>
        // under m5.
        set { if ((object)value != null) GetItem().m_nItemUID = value.Get(); }
    }
    //m_strItemID:道具的ItemID
    public string m_strItemID
    {
        get { return GetItem().m_strItemID; }
        // String setters skip null, so a missing m6 keeps the previous item ID.
        set { if (value != null) GetItem().m_strItemID = value; }
    }
    //m_iItemUpgrade:道具的强化部分
    public BmobInt m_iItemUpgrade
    {
        get { return (BmobInt)GetItem().m_iItemUpgrade; }
        set { if ((object)value != null) GetItem().m_iItemUpgrade = value.Get(); }
    }
    //m_iItemCount:道具的数量
    public BmobInt m_iItemCount
    {
        get { return (BmobInt)GetItem().m_iItemCount; }
        set { if ((object)value != null) GetItem().m_iItemCount = value.Get(); }
    }
    //m_strItemAttr:道具的参数
    public string m_strItemAttr
    {
        get { return GetItem().m_strItemAttr; }
        set { if (value != null) GetItem().m_strItemAttr = value; }
    }
    //m_iGachaGoldTicket:Gold抽奖券的持有数量
    public BmobInt m_iGachaGoldTicket
    {
        get { return (BmobInt)GetItem().m_iGachaGoldTicket; }
        set { if ((object)value != null) GetItem().m_iGachaGoldTicket = value.Get(); }
    }
    //m_iGachaCashTicket:Cash抽奖券的持有数量
    public BmobInt m_iGachaCashTicket
    {
        get { return (BmobInt)GetItem().m_iGachaCashTicket; }
        set { if ((object)value != null) GetItem().m_iGachaCashTicket = value.Get(); }
    }
    //m_iAddGold:增加的Gold数量
    public BmobInt m_iAddGold
    {
        get { return (BmobInt)GetItem().m_iAddGold; }
        set { if ((object)value != null) GetItem().m_iAddGold = value.Get(); }
    }
    //m_iAddCash:增加的Cash数量
    public BmobInt m_iAddCash
    {
        get { return (BmobInt)GetItem().m_iAddCash; }
        set { if ((object)value != null) GetItem().m_iAddCash = value.Get(); }
    }
    //m_strAction:抽奖后的处理
    public string m_strAction
    {
        get { return GetItem().m_strAction; }
        set { if (value != null) GetItem().m_strAction = value; }
    }
    //m_iAddItemCount:增加的道具数量
    public BmobInt m_iAddItemCount
    {
        get { return (BmobInt)GetItem().m_iAddItemCount; }
        // The added item count is separate from m_iItemCount, which holds the item's count.
        set { if ((object)value != null) GetItem().m_iAddItemCount = value.Get(); }
    }

    public override void readFields(BmobInput input)
    {
        base.readFields(input);
        // Key order follows property order here; inserting a field in the middle would require
        // renumbering both this method and write.
        m_iReturnCode = input.getInt("m1");
        m_iCash = input.getInt("m2");
        m_iGold = input.getInt("m3");
        m_iGachaTicket = input.getInt("m4");
        m_nItemUID = input.getLong("m5");
        m_strItemID = input.getString("m6");
        m_iItemUpgrade = input.getInt("m7");
        m_iItemCount = input.getInt("m8");
        m_strItemAttr = input.getString("m9");
        m_iGachaGoldTicket = input.getInt("m10");
        m_iGachaCashTicket = input.getInt("m11");
        m_iAddGold = input.getInt("m12");
        m_iAddCash = input.getInt("m13");
        m_strAction = input.getString("m14");
        m_iAddItemCount = input.getInt("m15");
    }

    public override void write(BmobOutput output, bool all)
    {
        base.write(output, all);
        // Must use the same key for each field as readFields, m1 through m15.
        output.Put<int>("m1", m_iReturnCode);
        output.Put<int>("m2", m_iCash);
        output.Put<int>("m3", m_iGold);
        output.Put<int>("m4", m_iGachaTicket);
        output.Put<long>("m5", m_nItemUID);
        output.Put("m6", m_strItemID);
        output.Put<int>("m7", m_iItemUpgrade);
        output.Put<int>("m8", m_iItemCount);
        output.Put("m9", m_strItemAttr);
        output.Put<int>("m10", m_iGachaGoldTicket);
        output.Put<int>("m11", m_iGachaCashTicket);
        output.Put<int>("m12", m_iAddGold);
        output.Put<int>("m13", m_iAddCash);
        output.Put("m14", m_strAction);
        output.Put<int>("m15", m_iAddItemCount);
    }
}
