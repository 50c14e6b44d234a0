/*
 * Wraps a FishingReqFish item as a Bmob table of casting requests. Properties forward to the item
 * from GetItem(), with BmobInt and BmobBoolean unwrapped to int and bool, and null assignments
 * ignored. The serialized keys are not contiguous (m1, m6, m7, m10, m12 to m15), but readFields
 * and write use the same key for each field.
 */
using cn.bmob.io;
using UnityEngine;
public class _FishingReqFish : BaseBmobTable<FishingReqFish>
{
    public _FishingReqFish()
        :base()
    {
	}

    //m_strMapID:请求抛线的MapID
    public string m_strMapID
    {
        get { return GetItem().m_strMapID; }
        set { if (value != null) GetItem().m_strMapID = value; }
    }
    //m_iLevel:用户等级
    public BmobInt m_iLevel
    {
        get { return (BmobInt)GetItem().m_iLevel; }
        // The (object) cast makes the null test a reference comparison that skips any operator
        // overload on BmobInt.
        set { if ((object)value != null) GetItem().m_iLevel = value.Get(); }
    }
    //m_bCastingMission:是否完成了任务,false:没有通过任务， true:通过任务
    public BmobBoolean m_bCastingMission
    {
        get { return (BmobBoolean)GetItem().m_bCastingMission; }
        // The boolean is stored unwrapped; Get() supplies the plain bool kept by the item.
        set { if ((object)value != null) GetItem().m_bCastingMission = value.Get(); }
    }
    //m_bNight:是否是夜晚,false:白天， true:夜晚
    public BmobBoolean m_bNight
    {
        get { return (BmobBoolean)GetItem().m_bNight; }
        set { if ((object)value != null) GetItem().m_bNight = value.Get(); }
    }
    //m_strContestID:当前赛事ID
    public string m_strContestID
    {
        get { return GetItem().m_strContestID; }
        set { if (value != null) GetItem().m_strContestID = value; }
    }
    //m_strContestRuleID:当前赛事规则ID
    public string m_strContestRuleID
    {
        get { return GetItem().m_strContestRuleID; }
        set { if (value != null) GetItem().m_strContestRuleID = value; }
    }
    //m_strContestFishID:当前赛事鱼ID
    public string m_strContestFishID
    {
        get { return GetItem().m_strContestFishID; }
        set { if (value != null) GetItem().m_strContestFishID = value; }
    }
    //m_bCastingMissionPerfect:投钩任务完美,false:没有通过任务， true:通过任务
    public BmobBoolean m_bCastingMissionPerfect
    {
        get { return (BmobBoolean)GetItem().m_bCastingMissionPerfect; }
        set { if ((object)value != null) GetItem().m_bCastingMissionPerfect = value.Get(); }
    }

    public override void readFields(BmobInput input)
    {
        base.readFields(input);
        m_strMapID = input.getString("m1");
        // The level goes under key m6; keys m2 to m5, m8, m9 and m11 are not read here.
        m_iLevel = input.getInt("m6");
        m_bCastingMission = input.getBoolean("m7");
        m_bNight = input.getBoolean("m10");
        m_strContestID = input.getString("m12");
        m_strContestRuleID = input.getString("m13");
        m_strContestFishID = input.getString("m14");
        // The perfect-casting flag uses m15, the last key, in both directions.
        m_bCastingMissionPerfect = input.getBoolean("m15");
    }

    public override void write(BmobOutput output, bool all)
    {
        base.write(output, all);
        output.Put("m1", m_strMapID);
        // Written with the same non-contiguous keys as readFields so each value round-trips to the
        // same property.
        output.Put<int>("m6", m_iLevel);
        output.Put<bool>("m7", m_bCastingMission);
        output.Put<bool>("m10", m_bNight);
        output.Put("m12", m_strContestID);
        output.Put("m13", m_strContestRuleID);
        output.Put("m14", m_strContestFishID);
        output.Put<bool>("m15", m_bCastingMissionPerfect);
    }
}
