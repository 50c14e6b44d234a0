/*
 * Holds one big-fish battle record, with every scalar value kept inside a BCrypt wrapper and
 * reached through a property that reads or writes that wrapper's val. A record is built either
 * from parsed JSON or by copying another BattleData, and both constructors create all nine
 * wrappers before assigning anything. Neither constructor fills the reward list.
 */
using System.Collections.Generic;

public class BattleData
{
    //대물 어종 배틀 ID(PK)
    private BCryptInt __iNO;
    public int m_iNO { get { return __iNO.val; } set { __iNO.val = value; } }

    //대물 어종 ID(PK)
    private BCryptString __strFishID;
    public string m_strFishID { get { return __strFishID.val; } set { __strFishID.val = value; } }

    //지역명(PK)
    private BCryptInt __iLocationNo;
    public int m_iLocationNo { get { return __iLocationNo.val; } set { __iLocationNo.val = value; } }

    //맵 이미지(PK)
    private BCryptInt __iMapNo;
    public int m_iMapNo { get { return __iMapNo.val; } set { __iMapNo.val = value; } }

    //기본 크기(이상)[cm]
    private BCryptFloat __fBaseLength;
    public float m_fBaseLength { get { return __fBaseLength.val; } set { __fBaseLength.val = value; } }

    //증가 크기 간격[cm]
    private BCryptFloat __fIncreaseLength;
    public float m_fIncreaseLength { get { return __fIncreaseLength.val; } set { __fIncreaseLength.val = value; } }

    //재도전 비용(루비)
    private BCryptInt __iRetryCash;
    public int m_iRetryCash { get { return __iRetryCash.val; } set { __iRetryCash.val = value; } }

    //자물쇠 표시될경우(노출순서)
    private BCryptInt __iDisplayOrder;
    public int m_iDisplayOrder { get { return __iDisplayOrder.val; } set { __iDisplayOrder.val = value; } }

    //배틀 오픈여부
    private BCryptBool __bOpen;
    public bool m_bOpen { get { return __bOpen.val; } set { __bOpen.val = value; } }

    /// <summary>
    /// Left null by both constructors and not copied by the copy constructor, so callers must
    /// populate it separately.
    /// </summary>
    public List<BattleRewardData> m_listReward;

    /// <summary>
    /// Copies the nine property values from data into fresh wrappers, then calls LoadSecond; data
    /// must not be null because every value is read from it.
    /// </summary>
    public BattleData(BattleData data)
    {
        // The wrappers come first because each property setter below writes through its wrapper's
        // val.
        __iNO = new BCryptInt(true);
        __strFishID = new BCryptString(true);
        __iLocationNo = new BCryptInt(true);
        __iMapNo = new BCryptInt(true);
        __fBaseLength = new BCryptFloat(true);
        __fIncreaseLength = new BCryptFloat(true);
        __iRetryCash = new BCryptInt(true);
        __iDisplayOrder = new BCryptInt(true);
        __bOpen = new BCryptBool(true);

        m_iNO = data.m_iNO;
        m_strFishID = data.m_strFishID;
        m_iLocationNo = data.m_iLocationNo;
        m_iMapNo = data.m_iMapNo;
        m_fBaseLength = data.m_fBaseLength;
        m_fIncreaseLength = data.m_fIncreaseLength;
        m_iRetryCash = data.m_iRetryCash;
        m_iDisplayOrder = data.m_iDisplayOrder;
        m_bOpen = data.m_bOpen;

        LoadSecond();
    }

    /// <summary>
    /// Reads keys m1 through m9 in the same order as the fields, from battle number to open flag;
    /// unlike the copy constructor it does not call LoadSecond.
    /// </summary>
    public BattleData(Json.Value value)
    {
        __iNO = new BCryptInt(true);
        __strFishID = new BCryptString(true);
        __iLocationNo = new BCryptInt(true);
        __iMapNo = new BCryptInt(true);
        __fBaseLength = new BCryptFloat(true);
        __fIncreaseLength = new BCryptFloat(true);
        __iRetryCash = new BCryptInt(true);
        __iDisplayOrder = new BCryptInt(true);
        __bOpen = new BCryptBool(true);

        m_iNO = value["m1"].asInt();
        m_strFishID = value["m2"].asString();
        m_iLocationNo = value["m3"].asInt();
        m_iMapNo = value["m4"].asInt();
        m_fBaseLength = value["m5"].asFloat();
        m_fIncreaseLength = value["m6"].asFloat();
        m_iRetryCash = value["m7"].asInt();
        m_iDisplayOrder = value["m8"].asInt();
        m_bOpen = value["m9"].asBool();
    }

    public void LoadSecond()
    {
    }
}
