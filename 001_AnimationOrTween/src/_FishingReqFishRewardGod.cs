/*
 * Wraps a FishingReqFishRewardGod item holding the fish's max, current and reduced HP plus a catch
 * flag. Properties forward to the item, narrowing Bmob doubles to float. Keys m2 to m5 are used in
 * the same order by readFields and write, and m1 is not used.
 */
using cn.bmob.io;
using UnityEngine;
public class _FishingReqFishRewardGod : BaseBmobTable<FishingReqFishRewardGod>
{
    public _FishingReqFishRewardGod()
        :base()
    {
	}

    //m_fMaxHp:鱼的最大生命
    public BmobDouble m_fMaxHp
    {
        get { return (BmobDouble)GetItem().m_fMaxHp; }
        // The double from BmobDouble is cast to float, so precision beyond about seven significant
        // digits is dropped; for example, 1000.123456789 is kept as about 1000.123.
        set { if ((object)value != null) GetItem().m_fMaxHp = (float)value.Get(); }
    }
    //m_fCurHp:鱼的当前生命
    public BmobDouble m_fCurHp
    {
        get { return (BmobDouble)GetItem().m_fCurHp; }
        set { if ((object)value != null) GetItem().m_fCurHp = (float)value.Get(); }
    }
    //m_fDecHp:鱼的综合减少生命值(客户端发送过来的减少合计)
    public BmobDouble m_fDecHp
    {
        get { return (BmobDouble)GetItem().m_fDecHp; }
        // Same narrowing as the other HP fields.
        set { if ((object)value != null) GetItem().m_fDecHp = (float)value.Get(); }
    }
    //m_bCatch:钓鱼是否结束
    public BmobBoolean m_bCatch
    {
        get { return (BmobBoolean)GetItem().m_bCatch; }
        set { if ((object)value != null) GetItem().m_bCatch = value.Get(); }
    }

    public override void readFields(BmobInput input)
    {
        base.readFields(input);
        // Reading starts at m2, and each null result leaves the matching field unchanged through
        // the null-skipping setters.
        m_fMaxHp = input.getDouble("m2");
        m_fCurHp = input.getDouble("m3");
        m_fDecHp = input.getDouble("m4");
        m_bCatch = input.getBoolean("m5");
    }

    public override void write(BmobOutput output, bool all)
    {
        base.write(output, all);
        // Values written here are the float values widened back, so a read-then-write may not
        // reproduce the exact original double.
        output.Put<double>("m2", m_fMaxHp);
        output.Put<double>("m3", m_fCurHp);
        output.Put<double>("m4", m_fDecHp);
        output.Put<bool>("m5", m_bCatch);
    }
}
