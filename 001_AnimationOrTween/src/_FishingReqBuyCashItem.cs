/*
 * Wraps a FishingReqBuyCashItem item as a Bmob table of purchase requests. Every property reads
 * from and writes to the item from GetItem(), converting BmobInt and BmobLong to plain int and
 * long. Setters ignore null, so a key missing from the input keeps the item's prior value.
 * readFields and write use the same key for each field, m1 to m18 with m13 unused, and the two
 * lists must be kept paired.
 */
using cn.bmob.io;
using UnityEngine;
public class _FishingReqBuyCashItem : BaseBmobTable<FishingReqBuyCashItem>
{
    public _FishingReqBuyCashItem()
        :base()
    {
	}

    //m_strItemID:请求道具的FishingItem.csv的ID
    public string m_strItemID
    {
        get { return GetItem().m_strItemID; }
        set { if (value != null) GetItem().m_strItemID = value; }
    }
    //m_iCashPrice:要求的Cash价钱
    public BmobInt m_iCashPrice
    {
        get { return (BmobInt)GetItem().m_iCashPrice; }
        // The object cast makes this a reference null check, so any == overload on BmobInt is not
        // involved.
        set { if ((object)value != null) GetItem().m_iCashPrice = value.Get(); }
    }
    //m_iGoldPrice:要求的Gold价钱
    public BmobInt m_iGoldPrice
    {
        get { return (BmobInt)GetItem().m_iGoldPrice; }
        set { if ((object)value != null) GetItem().m_iGoldPrice = value.Get(); }
    }
    //m_strBaseUpgradeItemID:要升级的基础道具ID
    public string m_strBaseUpgradeItemID
    {
        get { return GetItem().m_strBaseUpgradeItemID; }
        set { if (value != null) GetItem().m_strBaseUpgradeItemID = value; }
    }
    //m_strAction:购物时，用户做的操作类型"BuyNew":购买新的, "Upgrade":用点数升级装备, "Contribute":对活动角色的许愿池中捐赠道具
    public string m_strAction
    {
        // The action value decides which group of the other fields applies: price and item fields
        // for a purchase or upgrade, or the pet fields for touching.
        get { return GetItem().m_strAction; }
        set { if (value != null) GetItem().m_strAction = value; }
    }
    //m_nItemUID:道具的内码
    public BmobLong m_nItemUID
    {
        get { return (BmobLong)GetItem().m_nItemUID; }
        // The UID is stored as a long; the setter takes the wrapped value from BmobLong.Get().
        set { if ((object)value != null) GetItem().m_nItemUID = value.Get(); }
    }
    //m_strItemAttr:买的道具的参数
    public string m_strItemAttr
    {
        get { return GetItem().m_strItemAttr; }
        set { if (value != null) GetItem().m_strItemAttr = value; }
    }
    //m_iItemCount:道具的数量
    public BmobInt m_iItemCount
    {
        get { return (BmobInt)GetItem().m_iItemCount; }
        set { if ((object)value != null) GetItem().m_iItemCount = value.Get(); }
    }
    //m_iItemUpgrade:道具的强化部分
    public BmobInt m_iItemUpgrade
    {
        get { return (BmobInt)GetItem().m_iItemUpgrade; }
        set { if ((object)value != null) GetItem().m_iItemUpgrade = value.Get(); }
    }
    //m_strAquaID:要抚摸的宠物的ID
    public string m_strAquaID
    {
        get { return GetItem().m_strAquaID; }
        set { if (value != null) GetItem().m_strAquaID = value; }
    }
    //m_iAquaSize:抚摸的宠物的大小
    public BmobInt m_iAquaSize
    {
        get { return (BmobInt)GetItem().m_iAquaSize; }
        set { if ((object)value != null) GetItem().m_iAquaSize = value.Get(); }
    }
    //m_iAquaUpgrade:宠物的强化部分
    public BmobInt m_iAquaUpgrade
    {
        get { return (BmobInt)GetItem().m_iAquaUpgrade; }
        set { if ((object)value != null) GetItem().m_iAquaUpgrade = value.Get(); }
    }
    //m_iAddEnergy:一次抚摸增加的能量额度
    public BmobInt m_iAddEnergy
    {
        get { return (BmobInt)GetItem().m_iAddEnergy; }
        set { if ((object)value != null) GetItem().m_iAddEnergy = value.Get(); }
    }
    //m_nAquaTouchUserUID:要抚摸的宠物的主人UID
    public BmobLong m_nAquaTouchUserUID
    {
        get { return (BmobLong)GetItem().m_nAquaTouchUserUID; }
        set { if ((object)value != null) GetItem().m_nAquaTouchUserUID = value.Get(); }
    }
    //m_nUseItemUID:要使用的道具的UID
    public BmobLong m_nUseItemUID
    {
        get { return (BmobLong)GetItem().m_nUseItemUID; }
        set { if ((object)value != null) GetItem().m_nUseItemUID = value.Get(); }
    }
    //m_iOriginalGoldPrice:要求的Gold原价
    public BmobInt m_iOriginalGoldPrice
    {
        get { return (BmobInt)GetItem().m_iOriginalGoldPrice; }
        set { if ((object)value != null) GetItem().m_iOriginalGoldPrice = value.Get(); }
    }
    //m_iOriginalCashPrice:要求的Cash原价
    public BmobInt m_iOriginalCashPrice
    {
        get { return (BmobInt)GetItem().m_iOriginalCashPrice; }
        set { if ((object)value != null) GetItem().m_iOriginalCashPrice = value.Get(); }
    }

    public override void readFields(BmobInput input)
    {
        base.readFields(input);
        // Each getter result is assigned through the setter, so a null from the input leaves the
        // field untouched.
        m_strItemID = input.getString("m1");
        m_iCashPrice = input.getInt("m2");
        m_iGoldPrice = input.getInt("m3");
        m_strBaseUpgradeItemID = input.getString("m4");
        m_strAction = input.getString("m5");
        m_nItemUID = input.getLong("m6");
        m_strItemAttr = input.getString("m7");
        m_iItemCount = input.getInt("m8");
        m_iItemUpgrade = input.getInt("m9");
        m_strAquaID = input.getString("m10");
        m_iAquaSize = input.getInt("m11");
        m_iAquaUpgrade = input.getInt("m12");
        // No m13 key is read; m_iAddEnergy uses m14, and the keys after it keep that shifted
        // numbering.
        m_iAddEnergy = input.getInt("m14");
        m_nAquaTouchUserUID = input.getLong("m15");
        m_nUseItemUID = input.getLong("m16");
        m_iOriginalGoldPrice = input.getInt("m17");
        m_iOriginalCashPrice = input.getInt("m18");
    }

    public override void write(BmobOutput output, bool all)
    {
        base.write(output, all);
        // Written in the same key order as readFields; a renumbered key on one side only would
        // break the round trip for that field.
        output.Put("m1", m_strItemID);
        output.Put<int>("m2", m_iCashPrice);
        output.Put<int>("m3", m_iGoldPrice);
        output.Put("m4", m_strBaseUpgradeItemID);
        output.Put("m5", m_strAction);
        output.Put<long>("m6", m_nItemUID);
        output.Put("m7", m_strItemAttr);
        output.Put<int>("m8", m_iItemCount);
        output.Put<int>("m9", m_iItemUpgrade);
        output.Put("m10", m_strAquaID);
        output.Put<int>("m11", m_iAquaSize);
        output.Put<int>("m12", m_iAquaUpgrade);
        // m13 is skipped here too, matching readFields.
        output.Put<int>("m14", m_iAddEnergy);
        output.Put<long>("m15", m_nAquaTouchUserUID);
        output.Put<long>("m16", m_nUseItemUID);
        output.Put<int>("m17", m_iOriginalGoldPrice);
        output.Put<int>("m18", m_iOriginalCashPrice);
    }
}
